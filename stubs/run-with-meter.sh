#!/usr/bin/env bash
# Starts the meter stand-in (meter.py) on a pseudo-terminal at /dev/ttyUSB0 with the data file
# given, then DataLink, built from src/. Usage: stubs/run-with-meter.sh stubs/data/model76.txt
# [firmware file]. Needs socat, gcc and mono; run it under a desktop or xvfb-run.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
data=$(realpath "${1:-$here/data/model76.txt}")
firmware=$(realpath -m "${2:-$data.firmware.bin}")
work=$(mktemp -d)
gcc -shared -fPIC -o "$work/ptyshim.so" "$here/ptyshim.c" -ldl
socat pty,link=/dev/ttyUSB0,raw,echo=0,ignoreeof EXEC:"python3 -u $here/meter.py $data $firmware" &
meter=$!
trap 'kill $meter 2>/dev/null; rm -rf "$work"' EXIT
for _ in $(seq 50); do [ -e /dev/ttyUSB0 ] && break; sleep 0.1; done
cd "$here/../src/bin/Debug/net48"
LD_PRELOAD="$work/ptyshim.so" MONO_IOMAP=all mono DataLink.exe
