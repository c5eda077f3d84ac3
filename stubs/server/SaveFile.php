<?php
require __DIR__ . '/common.php';

$user = authenticate();
$type = strtolower($_GET['type'] ?? '');
if ($user === null || !preg_match('/^[a-z0-9]+$/', $type) || !isset($_FILES['file'])) {
    refuse();
}
$kind = media_kind($type);
@mkdir(upload_dir() . "/$kind/glitch", 0777, true);
// The list is locked while the next number is taken and the file stored under it.
$list = fopen(upload_dir() . '/uploads.txt', 'a+');
flock($list, LOCK_EX);
$path = sprintf('%s/%07d.%s', $kind, count(uploads()) + 1, $type);
move_uploaded_file($_FILES['file']['tmp_name'], upload_dir() . "/$path");
fwrite($list, "$path\t{$user[0]}\n");
flock($list, LOCK_UN);
fclose($list);
echo $path;
