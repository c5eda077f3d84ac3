<?php
// The milder glitch that Converter falls back to when a video glitched by glitch_nsa.php fails to convert.
$level = 1;
require __DIR__ . '/glitch_nsa.php';
