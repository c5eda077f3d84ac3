<?php
// Glitches a received file in media/temp (relative to the program's folder, the working directory):
//   php -q glitch/glitch_nsa.php NAME
// A jpg or gif gets a glitched copy in media/temp/glitch/NAME; a video (the mjpeg AVI that ffmpeg
// made, named *.flv) is glitched in place. Only the compressed picture data is touched, never the
// headers and markers, so the file stays readable. glitch_nsa_safe.php sets a milder level.
// Exits 0 on success.

$level = $level ?? 2;
$name = $argv[1] ?? '';
$source = 'media/temp/' . $name;
$data = @file_get_contents($source);
if ($name === '' || $data === false) {
    fwrite(STDERR, "glitch: cannot read $source\n");
    exit(1);
}

$ext = strtolower(pathinfo($name, PATHINFO_EXTENSION));
$ranges = $ext === 'gif' ? gif_data_ranges($data) : jpeg_scan_ranges($data);
if (!$ranges) {
    fwrite(STDERR, "glitch: no picture data in $source\n");
    exit(1);
}
$data = corrupt($data, $ranges, $level);

$target = in_array($ext, ['jpg', 'jpeg', 'gif']) ? 'media/temp/glitch/' . $name : $source;
exit(file_put_contents($target, $data) === false ? 1 : 0);

/** The entropy-coded data of every JPEG scan (from the end of each SOS header to the next marker). */
function jpeg_scan_ranges($data)
{
    $ranges = [];
    $offset = 0;
    while (($sos = strpos($data, "\xFF\xDA", $offset)) !== false && $sos + 4 <= strlen($data)) {
        $start = $sos + 2 + (ord($data[$sos + 2]) << 8 | ord($data[$sos + 3]));
        $end = $start;
        while ($end + 1 < strlen($data) && !($data[$end] === "\xFF" && $data[$end + 1] !== "\x00" && (ord($data[$end + 1]) < 0xD0 || ord($data[$end + 1]) > 0xD7))) {
            $end++;
        }
        if ($end > $start) {
            $ranges[] = [$start, $end];
        }
        $offset = $end;
    }
    return $ranges;
}

/** The LZW data bytes of every GIF image (the sub-blocks, without their length bytes). */
function gif_data_ranges($data)
{
    $ranges = [];
    $len = strlen($data);
    if ($len < 13 || substr($data, 0, 3) !== 'GIF') {
        return $ranges;
    }
    $pos = 13 + ((ord($data[10]) & 0x80) ? 3 << ((ord($data[10]) & 7) + 1) : 0);
    while ($pos < $len && $data[$pos] !== ';') {
        if ($data[$pos] === '!') {
            $pos += 2;
            $image = false;
        } elseif ($data[$pos] === ',' && $pos + 10 < $len) {
            $flags = ord($data[$pos + 9]);
            $pos += 10 + (($flags & 0x80) ? 3 << (($flags & 7) + 1) : 0) + 1;
            $image = true;
        } else {
            break;
        }
        while ($pos < $len && ($size = ord($data[$pos])) > 0) {
            if ($image) {
                $ranges[] = [$pos + 1, min($pos + 1 + $size, $len)];
            }
            $pos += 1 + $size;
        }
        $pos++;
    }
    return $ranges;
}

/** Overwrites random bytes inside the ranges; level 2 touches more of them than level 1. */
function corrupt($data, array $ranges, $level)
{
    $total = 0;
    foreach ($ranges as [$start, $end]) {
        $total += $end - $start;
    }
    $count = max(1, intdiv($total, $level == 2 ? 500 : 5000));
    for ($i = 0; $i < $count; $i++) {
        [$start, $end] = $ranges[array_rand($ranges)];
        $at = mt_rand($start, $end - 1);
        // 0xFF and the byte after it stay, so no marker is made or broken.
        if ($data[$at] !== "\xFF" && ($at == 0 || $data[$at - 1] !== "\xFF")) {
            $data[$at] = chr(mt_rand(0, 0xFE));
        }
    }
    return $data;
}
