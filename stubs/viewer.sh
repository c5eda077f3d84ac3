#!/bin/sh
# Stand-in for the viewer ("imagination"), a separate renderer program that shows flash.xml and
# media/ full-screen. The build puts it into imagination/ under the six names the program starts;
# it renders nothing, says which style it was started as and runs until it is closed.
echo "viewer stand-in: $(basename "$0" .exe)"
exec sleep infinity
