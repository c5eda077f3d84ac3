<?php
require __DIR__ . '/common.php';

$user = authenticate() ?? refuse();
xml_response([['ServerStatics', [
    'ServerName' => SERVER_NAME,
    'ServerLocation' => SERVER_LOCATION,
    'ServerVersion' => SERVER_VERSION,
    'StationName' => $user[2],
    'StationLocation' => $user[3],
]]]);
