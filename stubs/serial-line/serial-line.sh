#!/bin/sh
# Stand-in for the RS-485 adapter: a pseudo-terminal pair made by socat, linked as
# /dev/ttyUSB<N> (the program's side, default 0) and /dev/ttyUSB<M> (the instrument's side,
# default 1). Runs in the foreground. Mono programs on either end need
#   LD_PRELOAD=<this folder>/ptyfix.so
# which this script builds beside itself when it is missing.
# Usage: serial-line.sh [N] [M]
set -e
here=$(cd "$(dirname "$0")" && pwd)
if [ ! -f "$here/ptyfix.so" ]; then
    gcc -shared -fPIC -o "$here/ptyfix.so" "$here/ptyfix.c" -ldl
fi
exec socat "pty,raw,echo=0,link=/dev/ttyUSB${1:-0}" "pty,raw,echo=0,link=/dev/ttyUSB${2:-1}"
