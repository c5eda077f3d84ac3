<?php
// Stand-in for the media-gallery web server, which can't be had here: served by PHP's built-in
// web server (php -S 127.0.0.1:PORT -t stubs/server). Users come from users.txt
// (login:password:station name:station location); uploads are stored under upload/, which git
// ignores, and listed in upload/uploads.txt (one "relative path<TAB>login" a line).

const SERVER_NAME = 'Gallery stand-in';
const SERVER_LOCATION = 'localhost';
const SERVER_VERSION = '1.0';

function upload_dir()
{
    return __DIR__ . '/upload';
}

/** The user's line of users.txt for a matching login and password, or null. */
function authenticate()
{
    $login = $_GET['login'] ?? '';
    $password = $_GET['password'] ?? '';
    foreach (file(__DIR__ . '/users.txt', FILE_IGNORE_NEW_LINES | FILE_SKIP_EMPTY_LINES) as $line) {
        $user = explode(':', $line, 4);
        if (count($user) == 4 && $user[0] === $login && $user[1] === $password) {
            return $user;
        }
    }
    return null;
}

/** Answers a refused request, as the gallery does, and ends it. */
function refuse()
{
    echo 'false';
    exit;
}

/** The stored uploads, path => login. */
function uploads()
{
    $list = [];
    $file = upload_dir() . '/uploads.txt';
    if (is_file($file)) {
        foreach (file($file, FILE_IGNORE_NEW_LINES | FILE_SKIP_EMPTY_LINES) as $line) {
            [$path, $login] = explode("\t", $line);
            $list[$path] = $login;
        }
    }
    return $list;
}

function media_kind($type)
{
    return preg_match('/^(jpg|png|gif)$/', $type) ? 'image' : 'video';
}

function xml_response(array $tables)
{
    header('Content-Type: text/xml');
    echo "<?xml version=\"1.0\"?>\n<ServerResponse>\n";
    foreach ($tables as [$table, $columns]) {
        echo "  <$table>";
        foreach ($columns as $name => $value) {
            echo "<$name>" . htmlspecialchars((string)$value, ENT_XML1) . "</$name>";
        }
        echo "</$table>\n";
    }
    echo "</ServerResponse>\n";
}
