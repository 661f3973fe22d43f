#!/usr/bin/env bash
# STAND-IN: builds and starts the stand-in controller (Controller/Controller.cs) behind a
# pseudo-terminal linked at a serial port name. Building it also builds out/ptyshim.so, the
# LD_PRELOAD library (ptyshim.c) that lets Mono's SerialPort open that pty. Prints the pid of
# socat; kill that pid to stop the controller.
#   bash stubs/start-controller.sh [serial port name, default /dev/ttyUSB0]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-/dev/ttyUSB0}
dotnet build "$here/Controller/Controller.csproj" -v q -nologo >&2
if [ -e "$port" ] && [ ! -L "$port" ]; then
  echo "start-controller: $port is a real device; choose another name" >&2
  exit 1
fi
rm -f "$port"
setsid socat PTY,link="$port",rawer EXEC:"mono $here/../out/Controller/Controller.exe" </dev/null >/dev/null 2>&1 &
pid=$!
for _ in $(seq 100); do [ -e "$port" ] && break; sleep 0.1; done
echo "$pid"
