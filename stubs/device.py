#!/usr/bin/env python3
"""Stand-in for the real transmitters: one device of a family on a serial adapter, emulated on a
pseudo-terminal. No transmitter or adapter is at hand; this answers as MainForm.cs expects.

    python3 stubs/device.py FAMILY [PORT] [--address 37|38]

FAMILY: kc100 kc200 e700 e790 emst27 kc102 e700ac. PORT (default /dev/ttyUSB0) becomes a link to
the pty, made once the pty is ready (a stale link is replaced). Mono's SerialPort opens it only
with stubs/libserialshim.so preloaded. The pty carries bytes at any baud rate.
"""
import argparse
import os
import select
import signal
import struct
import sys
import time
import tty

FAMILIES = ("kc100", "kc200", "e700", "e790", "emst27", "kc102", "e700ac")


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def with_crc(frame):
    crc = crc16(frame)
    return bytes(frame) + bytes((crc & 0xFF, crc >> 8))


def floats(value):
    hi, lo = struct.unpack(">HH", struct.pack(">f", value))
    return [hi, lo]


def block(start, values):
    return {start + i: v & 0xFFFF for i, v in enumerate(values)}


class ModbusDevice:
    """A register store at one address; reads and writes outside the store get exceptions."""

    def __init__(self, address, registers, copies=None):
        self.address = address
        self.regs = registers
        self.copies = copies or {}
        self.files = {}

    def write(self, reg, value):
        self.regs[reg] = value & 0xFFFF
        if reg in self.copies:
            self.regs[self.copies[reg]] = value & 0xFFFF

    def frame_length(self, buf):
        """The request's length read off its first bytes, or None while unknown."""
        if len(buf) < 2:
            return None
        if buf[1] in (3, 6):
            return 8
        if buf[1] in (16,):
            return 9 + buf[6] if len(buf) > 6 else None
        if buf[1] in (20, 21):
            return 5 + buf[2] if len(buf) > 2 else None
        return None

    def answer(self, req):
        """The reply to a request with a good CRC, or None (other address, broadcast)."""
        if req[0] not in (0, self.address):
            return None
        fn = req[1]
        reply = self.handle(fn, req)
        if req[0] == 0:
            return None
        if isinstance(reply, int):
            return with_crc([self.address, fn | 0x80, reply])
        return with_crc([self.address] + list(reply))

    def handle(self, fn, req):
        if fn == 3 and len(req) == 6:
            start, count = struct.unpack(">HH", req[2:6])
            regs = range(start, start + count)
            if count < 1 or any(r not in self.regs for r in regs):
                return 2
            data = b"".join(struct.pack(">H", self.regs[r]) for r in regs)
            return [3, len(data)] + list(data)
        if fn == 6 and len(req) == 6:
            reg, value = struct.unpack(">HH", req[2:6])
            if reg not in self.regs:
                return 2
            self.write(reg, value)
            return list(req[1:6])
        if fn == 16 and len(req) >= 7:
            start, count = struct.unpack(">HH", req[2:6])
            if req[6] != 2 * count or len(req) != 7 + 2 * count:
                return 3
            if any(r not in self.regs for r in range(start, start + count)):
                return 2
            for i in range(count):
                self.write(start + i, struct.unpack(">H", req[7 + 2 * i:9 + 2 * i])[0])
            return list(req[1:6])
        if fn in (20, 21) and len(req) >= 10 and req[3] == 6:
            file, record, length = struct.unpack(">HHH", req[4:10])
            key = (file, record)
            if key not in self.files or length != len(self.files[key]):
                return 2
            if fn == 20:
                data = b"".join(struct.pack(">H", v) for v in self.files[key])
                return [20, len(data) + 2, len(data) + 1, 6] + list(data)
            if len(req) != 10 + 2 * length:
                return 3
            self.files[key] = [struct.unpack(">H", req[10 + 2 * i:12 + 2 * i])[0] for i in range(length)]
            return list(req[1:])
        return 1


class E700Device(ModbusDevice):
    """Takes broadcast writes to 0xFC00 (baud code) and 0xFC01 (address, answered at from then on)."""

    def write(self, reg, value):
        super().write(reg, value)
        if reg == 0xFC01:
            self.address = value & 0xFF


def kc200():
    regs = {}
    regs.update(block(0, floats(25.3) + [1] + floats(25.3) + [1] + floats(12.05) + [0, 0]
                      + floats(25.8) + floats(24.9) + floats(25.8) + floats(24.9)))
    regs.update(block(18, [0] * 7))
    regs.update(block(25, [0] + floats(0.0) + floats(100.0) + floats(1.0) + [1, 0, 0]
                      + floats(100.0) + [1] + floats(1.0) + [0] + floats(0.0)
                      + [0x4B43, 0x3230, 0x3020, 0x2020, 0x2020, 0x2020]))
    regs.update(block(0xFC03, [0, 0, 820, 4010, 1024, 2048, 3072, 4000,
                               30150, 16100, 480, 1010, 995, 32000, 8050, 4020, 500]))
    regs.update(block(0xFC14, [0xCC00, 0, 0, 0]))
    return ModbusDevice(1, regs, {25: 9, 32: 2, 37: 5})


def e700():
    regs = block(0, [253, 1205, 0, 0, 1] + [0] * 5
                 + [0, 0, 0, 1000, 0, 0, 0, 0, 2, 0, 0, 0]
                 + [0x4537, 0x3030, 0x2020, 0x2020] + [0x2020] * 12)
    regs[50] = 700
    regs.update(block(0xFC00, [0, 1, 0]))
    regs.update(block(0xFC03, [0, 0, 820, 4010, 1100, 2200, 3300, 4400,
                               30150, 10240, 2480, 29870, 29900, 29950, 31800, 30500]))
    device = E700Device(1, regs, {10: 3})
    device.files[(1, 128)] = [50 * i for i in range(21)] + [50 * i for i in range(21)]
    return device


def e790():
    regs = block(0, [253, 716, 1205, 0, 0])
    regs.update(block(10, [0, 0]))
    regs.update(block(15, [0, 500, 0, 0, 400, 2000]))
    regs.update(block(25, [0, 820, 4010, 12, 30, 25100, 30900]))
    return ModbusDevice(1, regs, {18: 3})


def emst27():
    regs = block(0, [253, 1205, 0, 0])
    regs.update(block(10, [0, 0]))
    regs.update(block(14, [0, 0, 2000, 0, 0]))
    regs.update(block(19, [10010, 20020, 10050, 20100, 820, 4010]))
    return ModbusDevice(0x24, regs)


def kc102(address):
    regs = block(0, [253, 253, 1205, 0] + [1000 + 10 * i for i in range(16)])
    regs.update(block(25, [0, 0]))
    regs.update(block(30, [0, 1 if address == 37 else 11, 0, 1000, 0, 0, 0]))
    regs.update(block(40, [480] * 4 + [510] * 4 + [495] * 4 + [30150] * 4 + [30200] * 4 + [30100] * 4
                      + [10, 31250, 820, 4010, 2480]))
    return ModbusDevice(address, regs)


def e700ac():
    regs = block(0, [253, 1205, 0, 2500, 2510])
    regs.update(block(10, [0, 0]))
    regs.update(block(14, [0, 0, 1000, 0, 0]))
    regs.update(block(19, [12, 30150, 15, 30200, 160, 820, 4010]))
    return ModbusDevice(0x27, regs)


def digits(value, count):
    return [int(c) for c in "%0*d" % (count, value)][-count:]


def number(data):
    return int("".join(str(d) for d in data))


class KC100Device:
    """The old protocol, frames 222 ... 220: 'M' frames on its own, replies to 'B', 'A', 'D', 'K'."""

    LENGTHS = {ord("B"): 4, ord("A"): 16, ord("D"): 9, ord("K"): 5}

    def __init__(self):
        self.pv, self.cur = 253, 1205
        self.input_type, self.zero, self.span, self.curl, self.curh, self.konbtad = 0, 0, 1000, 0, 0, 2
        self.dout, self.dout_type = 0, 0
        self.calib = [2480, 31250, 10240, 29870]

    def m_frame(self):
        return bytes([222, ord("M"), 1, 45 if self.pv < 0 else 43] + digits(abs(self.pv), 5)
                     + digits(self.cur, 4) + [220])

    def a_frame(self):
        return bytes([222, ord("A"), 1, self.input_type] + digits(self.zero + 2048, 4)
                     + digits(self.span + 2048, 4)
                     + [self.curl, self.curh, (self.konbtad + 128) & 0xFF, 220])

    def answer(self, req):
        letter = chr(req[1])
        if letter == "B":
            return self.a_frame()
        if letter == "A":
            self.input_type = req[3]
            self.zero = number(req[4:8]) - 2048
            self.span = number(req[8:12]) - 2048
            self.curl, self.curh, self.konbtad = req[12], req[13], req[14] - 128
            return bytes([222, ord("T"), 1, 220])
        if letter == "D":
            self.dout, self.dout_type = number(req[3:7]), req[7]
            return bytes(req)
        if req[3] < len(self.calib):
            return bytes([222, ord("K"), 1, req[3]] + digits(self.calib[req[3]], 5) + [220])
        return None


def serve_kc100(master, device):
    buf = bytearray()
    poller = select.poll()
    poller.register(master, select.POLLIN)
    next_m = time.monotonic()
    while True:
        events = poller.poll(max(0, next_m - time.monotonic()) * 1000)
        if any(e & select.POLLHUP for _, e in events):
            buf.clear()
            time.sleep(0.02)
            continue
        if events:
            buf += os.read(master, 512)
        while buf:
            if buf[0] != 222 or (len(buf) > 1 and buf[1] not in device.LENGTHS):
                del buf[0]
                continue
            need = device.LENGTHS.get(buf[1]) if len(buf) > 1 else None
            if need is None or len(buf) < need:
                break
            frame = bytes(buf[:need])
            if frame[-1] != 220:
                del buf[0]
                continue
            del buf[:need]
            reply = device.answer(frame)
            if reply:
                os.write(master, reply)
        if time.monotonic() >= next_m:
            os.write(master, device.m_frame())
            next_m = time.monotonic() + 0.2


def serve_modbus(master, device):
    buf = bytearray()
    while True:
        ready = select.select([master], [], [], 0.02 if buf else None)[0]
        if ready:
            try:
                buf += os.read(master, 512)
            except OSError:
                buf.clear()
                time.sleep(0.02)
                continue
            need = device.frame_length(buf)
            if need is None or len(buf) < need:
                continue
            frame, buf = bytes(buf[:need]), buf[need:]
        else:
            frame, buf = bytes(buf), bytearray()
        if len(frame) < 4 or crc16(frame[:-2]) != frame[-2] | (frame[-1] << 8):
            continue
        reply = device.answer(frame[:-2])
        if reply:
            os.write(master, reply)


def open_port(port):
    master, slave = os.openpty()
    tty.setraw(slave)
    target = os.ttyname(slave)
    os.close(slave)
    link = port + ".new"
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(target, link)
    os.replace(link, port)
    return master, target


def main():
    parser = argparse.ArgumentParser(description="Stand-in transmitter on a pseudo-terminal.")
    parser.add_argument("family", choices=FAMILIES)
    parser.add_argument("port", nargs="?", default="/dev/ttyUSB0")
    parser.add_argument("--address", type=int, choices=(37, 38), default=37)
    args = parser.parse_args()
    devices = {"kc200": kc200, "e700": e700, "e790": e790, "emst27": emst27,
               "kc102": lambda: kc102(args.address), "e700ac": e700ac}
    master, target = open_port(args.port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    try:
        if args.family == "kc100":
            serve_kc100(master, KC100Device())
        else:
            serve_modbus(master, devices[args.family]())
    except KeyboardInterrupt:
        pass
    finally:
        if os.path.islink(args.port) and os.readlink(args.port) == target:
            os.remove(args.port)


if __name__ == "__main__":
    main()
