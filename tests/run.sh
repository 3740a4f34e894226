#!/usr/bin/env bash
# Builds and runs the tests: each one starts Form1 under Xvfb against the device stand-in on a socat
# pty link, with the modem-line library preloaded so that Mono's SerialPort opens a pty.
set -eu
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/libtiocm.so stubs/tiocm.c -ldl
xvfb-run -a env LD_PRELOAD="$PWD/stubs/libtiocm.so" dotnet test tests
