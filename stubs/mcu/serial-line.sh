#!/usr/bin/env bash
# Stand-in for the cable to the user's MCU board: a socat pty pair. One end is linked as
# /dev/ttyUSB0, so the simulator's COM port list offers it; the other end (default
# /tmp/elvavia-board) is where board.py or modbus_slave.py sits. Runs until stopped.
set -e
board=${1:-/tmp/elvavia-board}
exec socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link="$board"
