<?php
// Stand-in for a phone that pushes a file over Bluetooth OBEX: sends it to the Bluetooth stand-in
// (stubs/InTheHand.cs) listening on 127.0.0.1 at OBEX_PORT (9650 unless set).
//   php stubs/obex-push.php FILE SENDER MAC [ANNOUNCED_SIZE]
// An announced size larger than the file plays a push that breaks off. Prints ACCEPT or DENY.
if ($argc < 4) {
    fwrite(STDERR, "usage: php obex-push.php FILE SENDER MAC [ANNOUNCED_SIZE]\n");
    exit(2);
}
$body = file_get_contents($argv[1]);
$size = $argv[4] ?? strlen($body);
$socket = stream_socket_client('tcp://127.0.0.1:' . (getenv('OBEX_PORT') ?: 9650), $errno, $error, 5);
if (!$socket) {
    fwrite(STDERR, "$error\n");
    exit(1);
}
fwrite($socket, basename($argv[1]) . "\t$size\t{$argv[2]}\t{$argv[3]}\n");
$answer = trim((string)fgets($socket));
if ($answer === 'ACCEPT') {
    fwrite($socket, $body);
}
fclose($socket);
echo "$answer\n";
