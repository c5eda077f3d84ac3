#!/bin/sh
# Stand-in for the Windows programs shipped beside the program, put there by the build as
# ffmpeg.exe and glitch/php.exe: hands on to Debian's program of the same name, with the
# backslashes of Windows paths in the arguments turned into slashes.
for arg; do
    shift
    set -- "$@" "$(printf '%s' "$arg" | tr '\\' '/')"
done
exec "$(basename "$0" .exe)" "$@"
