<?php
require __DIR__ . '/common.php';

$user = authenticate();
$type = strtolower($_GET['type'] ?? '');
$name = basename($_FILES['file']['name'] ?? '');
if ($user === null || !preg_match('/^[0-9]{7}\.' . preg_quote($type, '/') . '$/', $name)) {
    refuse();
}
$kind = media_kind($type);
@mkdir(upload_dir() . "/$kind/glitch", 0777, true);
move_uploaded_file($_FILES['file']['tmp_name'], upload_dir() . "/$kind/glitch/$name");
echo '1';
