#!/usr/bin/env bash
# Stand-in for the RS-485 line with gas-detector modules on it: builds the project, links two
# pseudo-terminals with socat, starts the device stand-in (ModbusDevice) on one end, serving
# addresses 1, 2 and 3, then runs the command given with ELVABEX_PORT naming the other end, the
# port to type into ComPortBox. Usage: stubs/run.sh COMMAND...
set -e
cd "$(dirname "$0")/.."
export ELVABEX_PORT=${ELVABEX_PORT:-/tmp/ttyELVABEX}
dotnet build -nologo -v q
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/modemlines.so stubs/modemlines.c -ldl
export LD_PRELOAD=$PWD/stubs/bin/modemlines.so

socat pty,raw,echo=0,link="$ELVABEX_PORT" pty,raw,echo=0,link="$ELVABEX_PORT-device" &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
while [ ! -e "$ELVABEX_PORT" ] || [ ! -e "$ELVABEX_PORT-device" ]; do sleep 0.1; done
mono stubs/bin/Debug/net48/ModbusDevice.exe "$ELVABEX_PORT-device" 1 2 3 &
sleep 1
echo "Порт для ComPortBox: $ELVABEX_PORT"
"$@"
