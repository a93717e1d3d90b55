#!/usr/bin/env python3
# Stand-in for the matrix switcher (serial pty and TCP 127.0.0.1:9760), written from what the
# program sends and expects, so that the program's own code runs; not a model of real hardware.
#
# Usage: python3 stubs/matrix_device.py --type 5588|5584|5544 [--tty /dev/ttyS40]
#        [--tcp-port 9760] [--silent]
# SIGUSR1 toggles silent (input is read and dropped, nothing is sent); SIGTERM/SIGINT exit.
import argparse
import os
import select
import signal
import socket
import sys
import termios
import time
import tty

TYPE_CODES = {0x5588: 0x01, 0x5584: 0x02, 0x5544: 0x03}
ACK = b"\xaa"
# 4x4 serial I/O names come as outputs 1-4, inputs 1-4, outputs 5-8, inputs 5-8.
IO_ORDER_4X4 = [0, 1, 2, 3, 8, 9, 10, 11, 4, 5, 6, 7, 12, 13, 14, 15]
BL_VERSION = b"STUB BL 1.00"
FLASH_SIZE = 0x10000 + 512


class Device:
    def __init__(self, dev_type):
        self.type = dev_type
        self.outputs = list(range(1, 9))
        self.power = 1
        self.signal = [0, 0, 1, 0, 0, 0, 1, 0]
        self.io_names = [b"Out%d" % n for n in range(1, 9)] + [b"In%d" % n for n in range(1, 9)]
        self.preset_names = [b"Scene%d" % n for n in range(1, 17)]
        self.presets = [list(self.outputs) for _ in range(16)]

    def handle(self, f, tcp):
        """Answer one whole frame f; returns the reply bytes (empty for none)."""
        cmd = f[8]
        if cmd == 0x80:
            return bytes([0xAA, TYPE_CODES[self.type]])
        if cmd == 0x01:
            body = bytes([0x01] + self.outputs + self.signal + [self.power])
            return bytes([0x14]) + body + bytes([sum(body) & 0xFF])
        if cmd == 0x03 and len(f) > 10:
            if 1 <= f[9] <= 8:
                self.outputs[f[9] - 1] = f[10]
            return ACK
        if cmd == 0x02 and len(f) > 16:
            self.outputs = list(f[9:17])
            return ACK
        if cmd == 0x00 and len(f) > 9:
            if f[9] == 0xAA:
                self.power = 1
            elif f[9] == 0x55:
                self.power = 0
            return ACK
        if cmd in (0x50, 0x51) and len(f) > 9 and f[9] < 16:
            if cmd == 0x50:
                self.presets[f[9]] = list(self.outputs)
            else:
                self.outputs = list(self.presets[f[9]])
            return ACK
        if cmd == 0x47 and len(f) > 9:
            sub = f[9]
            if sub in (0xF1, 0xF2):
                names = self.io_names if sub == 0xF1 else self.preset_names
                entries = b"".join(bytes([len(n) + 1]) + n for n in names)
                return bytes([0xAA, len(entries) & 0xFF]) + entries
            if sub in (0xF3, 0xF4) and tcp and self.type == 0x5544:
                return self.write_one_name(f)
            if sub in (0xF3, 0xF4) and len(f) > 11:
                names = self.io_names if sub == 0xF3 else self.preset_names
                self.store_names(f[10:len(f) - 1], names, range(16))
                return ACK
        return b""

    def write_one_name(self, f):
        """4x4 over TCP: one name a frame."""
        if f[9] == 0xF3 and len(f) > 12:
            kind, index, entry = f[10], f[11], f[12:len(f) - 1]
            if 1 <= index <= 8 and kind in (1, 2):
                place = 8 + index - 1 if kind == 1 else index - 1
                self.store_names(entry, self.io_names, [place])
        elif f[9] == 0xF4 and len(f) > 11:
            index, entry = f[10], f[11:len(f) - 1]
            if 1 <= index <= 16:
                self.store_names(entry, self.preset_names, [index - 1])
        return ACK

    @staticmethod
    def store_names(data, names, places):
        """Entries [n+1][n bytes] one after another, into names at the given places."""
        pos = 0
        for place in places:
            if pos >= len(data) or data[pos] < 1 or pos + data[pos] > len(data):
                break
            names[place] = bytes(data[pos + 1:pos + data[pos]])
            pos += data[pos]


def take_frame(buf):
    """Takes one whole frame off the front of buf, dropping bytes until a frame starts there;
    None while more bytes are needed."""
    while len(buf) >= 3:
        if buf[1:3] != b"MX" or buf[0] < 10:
            del buf[0]
            continue
        if len(buf) < buf[0]:
            return None
        frame = bytes(buf[:buf[0]])
        del buf[:buf[0]]
        return frame
    return None


class Serial:
    """The pty side: matrix frames at 9600, '%FW..' lines, the boot loader at 57600."""

    def __init__(self, device, master):
        self.device = device
        self.master = master
        self.buf = bytearray()
        self.names_sub = None       # 0xF3/0xF4 after a 4x4 header frame, until N bytes came
        self.boot = bytearray()
        self.writing = False        # 0x86 seen, waiting for 512 data bytes
        self.bank = 0
        self.address = 0
        self.flash = [bytearray(b"\xff" * FLASH_SIZE) for _ in range(3)]

    def send(self, data):
        if silent or not data:
            return
        try:
            while data:
                data = data[os.write(self.master, data):]
        except BlockingIOError:
            pass

    def feed(self, data, boot_mode):
        if boot_mode:
            self.boot += data
            self.run_boot()
        else:
            self.buf += data
            self.run_frames()

    def reset_boot(self):
        self.boot.clear()
        self.writing = False

    def run_frames(self):
        buf = self.buf
        while buf:
            if self.names_sub is not None:
                if len(buf) < 1 + buf[0]:
                    return
                n = buf[0]
                data = bytes(buf[1:1 + n])
                del buf[:1 + n]
                if self.names_sub == 0xF3:
                    self.device.store_names(data, self.device.io_names, IO_ORDER_4X4)
                else:
                    self.device.store_names(data, self.device.preset_names, range(16))
                self.names_sub = None
                self.send(ACK)
                continue
            if buf[0] == 0x25:
                end = buf.find(b"\r")
                if end < 0:
                    return
                del buf[:end + 1]
                self.send(b"%FWOK")
                continue
            frame = take_frame(buf)
            if frame is None:
                return
            # a 4x4 names header is taken only when its last byte is its checksum
            if len(frame) == 11 and frame[8] == 0x47 and frame[9] in (0xF3, 0xF4) \
                    and frame[10] == sum(frame[:10]) & 0xFF:
                self.names_sub = frame[9]
                continue
            self.send(self.device.handle(frame, tcp=False))

    def run_boot(self):
        b = self.boot
        while b:
            if self.writing:
                if len(b) < 512:
                    return
                self.flash[self.bank][self.address:self.address + 512] = b[:512]
                del b[:512]
                self.writing = False
                self.send(b"\x5a")
                continue
            cmd = b[0]
            if cmd in (0x81, 0x85, 0x86, 0x87):
                del b[0]
                if cmd == 0x81:
                    self.send(b"\x81")
                elif cmd == 0x87:
                    self.send(bytes([0x87, len(BL_VERSION)]) + BL_VERSION)
                elif cmd == 0x86:
                    self.send(b"\x86")
                    self.writing = True
                else:
                    data = bytes(self.flash[self.bank][self.address:self.address + 512])
                    self.send(b"\x85" + data + b"\x5a")
            elif cmd == 0x83:
                if len(b) < 2:
                    return
                if b[1] < 3:
                    self.bank = b[1]
                self.send(bytes(b[:2]))
                del b[:2]
            elif cmd == 0x84:
                if len(b) < 3:
                    return
                self.address = (b[1] << 8) | b[2]
                self.send(bytes(b[:3]))
                del b[:3]
            else:
                del b[0]


class Client:
    """One TCP connection with its own receive buffer."""

    def __init__(self, device, sock):
        self.device = device
        self.sock = sock
        self.buf = bytearray()

    def feed(self, data):
        self.buf += data
        while True:
            frame = take_frame(self.buf)
            if frame is None:
                return
            reply = self.device.handle(frame, tcp=True)
            if reply and not silent:
                self.sock.sendall(reply)


silent = False


def main():
    global silent
    ap = argparse.ArgumentParser(description="Stand-in for the matrix switcher")
    ap.add_argument("--type", required=True, choices=["5588", "5584", "5544"])
    ap.add_argument("--tty", default="/dev/ttyS40")
    ap.add_argument("--tcp-port", type=int, default=9760)
    ap.add_argument("--silent", action="store_true")
    args = ap.parse_args()
    silent = args.silent
    device = Device(int(args.type, 16))

    master, slave = os.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    if os.path.islink(args.tty):
        os.unlink(args.tty)
    os.symlink(os.ttyname(slave), args.tty)

    def stop(signum, frame, code=0):
        if os.path.islink(args.tty):
            os.unlink(args.tty)
        sys.exit(code)

    def toggle(signum, frame):
        global silent
        silent = not silent

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    signal.signal(signal.SIGUSR1, toggle)

    try:
        server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
        server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        server.bind(("127.0.0.1", args.tcp_port))
        server.listen(5)
    except OSError as e:
        print("cannot listen on port %d: %s" % (args.tcp_port, e), file=sys.stderr)
        stop(None, None, 1)

    serial = Serial(device, master)
    clients = {}
    speed = termios.tcgetattr(slave)[4]
    send_o_at = None
    print("READY %s %d" % (args.tty, args.tcp_port), flush=True)

    while True:
        readable, _, _ = select.select([master, server] + list(clients), [], [], 0.02)
        now_speed = termios.tcgetattr(slave)[4]
        if speed == termios.B57600 and now_speed == termios.B9600:
            serial.reset_boot()
            send_o_at = time.monotonic() + 0.2     # the board is back in its application
        speed = now_speed
        if send_o_at is not None and time.monotonic() >= send_o_at:
            send_o_at = None
            serial.send(b"O")
        for r in readable:
            if r is master:
                try:
                    data = os.read(master, 4096)
                except (BlockingIOError, OSError):
                    continue
                if silent:
                    continue
                serial.feed(data, termios.tcgetattr(slave)[4] == termios.B57600)
            elif r is server:
                sock, _ = server.accept()
                clients[sock] = Client(device, sock)
            else:
                try:
                    data = r.recv(4096)
                    if data and not silent:
                        clients[r].feed(data)
                except OSError:
                    data = b""
                if not data:
                    r.close()
                    del clients[r]


if __name__ == "__main__":
    main()
