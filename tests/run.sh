#!/usr/bin/env bash
# Builds the program and runs every test under a virtual display, with the meter stand-in on
# /dev/ttyUSB0 and the pty shim that lets Mono's SerialPort open it. The tests put the data file
# of the model they need in place of the stand-in's.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
work=$(mktemp -d)
gcc -shared -fPIC -o "$work/ptyshim.so" "$root/stubs/ptyshim.c" -ldl
export DATALINK_METER_DATA="$work/meter.txt" DATALINK_METER_FIRMWARE="$work/firmware.bin"
: > "$DATALINK_METER_DATA"
socat pty,link=/dev/ttyUSB0,raw,echo=0,ignoreeof EXEC:"python3 -u $root/stubs/meter.py $DATALINK_METER_DATA $DATALINK_METER_FIRMWARE" &
meter=$!
trap 'kill $meter 2>/dev/null; rm -rf "$work"' EXIT
cd "$root"
dotnet build src/DataLink.csproj
LD_PRELOAD="$work/ptyshim.so" MONO_IOMAP=all xvfb-run -a -s "-screen 0 1600x1000x24" dotnet test tests/DataLink.Tests/DataLink.Tests.csproj "$@"
