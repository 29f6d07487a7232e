#!/usr/bin/env python3
"""Stand-in for the user's MCU board: on the board end of the serial line, send one command
line (as text) to the simulator and print what comes back, in hex, for a few seconds.

usage: board.py [--port /tmp/elvavia-board] [--seconds 3] "LabelSets(Label1,Hi);"
"""
import argparse
import os
import select
import time

parser = argparse.ArgumentParser()
parser.add_argument("--port", default="/tmp/elvavia-board")
parser.add_argument("--seconds", type=float, default=3)
parser.add_argument("text")
args = parser.parse_args()

fd = os.open(args.port, os.O_RDWR | os.O_NOCTTY)
os.write(fd, args.text.encode("ascii"))
until = time.time() + args.seconds
while time.time() < until:
    ready, _, _ = select.select([fd], [], [], max(0, until - time.time()))
    if ready:
        data = os.read(fd, 1024)
        print(" ".join("%02X" % b for b in data), flush=True)
os.close(fd)
