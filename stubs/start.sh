#!/bin/sh
# Starts the program on a stand-in line: the serial line (/dev/ttyUSB0 for the program,
# /dev/ttyUSB1 for the instruments), the device simulator with two instruments (bus address 1:
# model 25, thermocouple; bus address 2: model 24, mA), and the program itself. Needs a display
# (DISPLAY set, e.g. an Xvfb). The line and the simulator end with the program.
set -e
cd "$(dirname "$0")/.."
root=$(pwd)
dotnet build src/Jalnetia.csproj -v q -nologo
dotnet build stubs/DeviceSimulator -v q -nologo
# The network client window connects to server-host.example: point it at this machine.
grep -q "server-host.example" /etc/hosts || echo "127.0.0.1 server-host.example" >> /etc/hosts
sh stubs/serial-line/serial-line.sh 0 1 &
line=$!
sleep 1
export MONO_IOMAP=all LD_PRELOAD="$root/stubs/serial-line/ptyfix.so"
mono stubs/DeviceSimulator/bin/Debug/net48/DeviceSimulator.exe /dev/ttyUSB1 1:25 2:24 &
simulator=$!
trap 'kill $simulator $line 2>/dev/null' EXIT
cd src/bin/Debug/net48
# Only loopback in the program's network namespace: its Server then listens on 127.0.0.1.
unshare -n sh -c 'ip link set lo up && exec mono Jalnetia.exe'
