<?php
require __DIR__ . '/common.php';

$user = authenticate() ?? refuse();
$uploads = uploads();
$mine = count(array_keys($uploads, $user[0], true));
$total = count($uploads);
// Karma: the user's share of all uploads, in per cent.
$tables = [['ServerVariables', [
    'Karma' => $total ? round(100 * $mine / $total) : 0,
    'TotalFiles' => $total,
    'TotalUpload' => $mine,
]]];
foreach (array_keys($uploads) as $path) {
    $tables[] = ['File', ['Adress' => $path]];
}
xml_response($tables);
