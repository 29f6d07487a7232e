#!/usr/bin/python3
"""Stand-in for the user's MCU board as a Modbus RTU slave (Debian's python3-pymodbus), on the
board end of the serial line: unit 1 with 100 coils and 100 holding registers, all 0 at start.

usage: modbus_slave.py [--port /tmp/elvavia-board] [--baud 115200]
"""
import argparse

from pymodbus.datastore import ModbusSequentialDataBlock, ModbusServerContext, ModbusSlaveContext
from pymodbus.server import StartSerialServer
from pymodbus.transaction import ModbusRtuFramer

parser = argparse.ArgumentParser()
parser.add_argument("--port", default="/tmp/elvavia-board")
parser.add_argument("--baud", type=int, default=115200)
args = parser.parse_args()

unit = ModbusSlaveContext(co=ModbusSequentialDataBlock(0, [0] * 100), hr=ModbusSequentialDataBlock(0, [0] * 100))
StartSerialServer(context=ModbusServerContext(slaves={1: unit}, single=False), framer=ModbusRtuFramer, port=args.port, baudrate=args.baud)
