#!/bin/bash
# Stand-in for the RTU device on a serial port: makes a pseudo-terminal pair with socat, links the
# program's end as /dev/ttyUSB<n> (so SerialPort.GetPortNames lists it; needs root to write in /dev)
# and runs the RTU device stand-in (RtuDevice.exe, under Mono) on the other end. Ctrl-C stops both.
#   stubs/RtuDevice/run.sh [n] [--model <rtu.model>] [--options 1|2]
# n defaults to 0; the model defaults to the program's BraroVan/models/rtu.model.
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
N=0
if [[ "$1" =~ ^[0-9]+$ ]]; then N=$1; shift; fi
EXE=$HERE/bin/Debug/net48/RtuDevice.exe
[ -f "$EXE" ] || dotnet build "$HERE/RtuDevice.csproj" -v q -nologo
MODEL=$HERE/../../BraroVan/models/rtu.model
PORT=/dev/ttyUSB$N
DEV=/tmp/rtudevice$N
[ -e "$PORT" ] && { echo "$PORT exists already" >&2; exit 1; }
socat pty,raw,echo=0,link=$PORT pty,raw,echo=0,link=$DEV &
SOCAT=$!
trap 'kill $SOCAT 2>/dev/null' EXIT
for i in $(seq 50); do [ -e "$PORT" ] && [ -e "$DEV" ] && break; sleep 0.1; done
echo "program side: $PORT"
mono "$EXE" "$DEV" --model "$MODEL" "$@"
