#!/usr/bin/env bash
# Starts the program against the device stand-in: builds if needed, builds the modem-line preload
# library, links two ptys with socat, starts the device stand-in on one end and the program, which
# the user points at the other end (通讯串口, then 打开). Ends the link and the stand-in on close.
set -eu
cd "$(dirname "$0")/.."
[ -f src/bin/Debug/net48/USBApp1.exe ] || dotnet build src
[ -f stubs/Device/bin/Debug/net48/Device.exe ] || dotnet build stubs/Device
gcc -shared -fPIC -o stubs/libtiocm.so stubs/tiocm.c -ldl
export LD_PRELOAD=$PWD/stubs/libtiocm.so
link=$(mktemp -d)
socat pty,raw,echo=0,link="$link/app" pty,raw,echo=0,link="$link/device" &
socat_pid=$!
trap 'kill $device_pid $socat_pid 2>/dev/null; rm -rf "$link"' EXIT
while [ ! -e "$link/device" ]; do sleep 0.1; done
mono stubs/Device/bin/Debug/net48/Device.exe "$link/device" &
device_pid=$!
echo "通讯串口: $link/app"
mono src/bin/Debug/net48/USBApp1.exe
