#!/usr/bin/env python3
"""Stand-in for the GNSS receiver module, a device that cannot be had here.

Serves the module's two serial ports on pseudo-terminals linked to the given paths, one session
after another: the NMEA port takes an upgrade image (worker_upgrade), the Debug port a full image
(worker_full_update). Prints one line per finished session.

Usage: gnss_module.py NMEA_PATH DEBUG_PATH
"""
import os
import select
import struct
import sys
import threading
import tty
import zlib

ACK = 0xCC
DEBUG_NACK = 0xE6
NMEA_NACK = 0xDD
HOST_READY = 0x4A
DEVICE_START_COMMUNICATION = 0xA3
FLASHER_IDENTIFIER = struct.pack('<I', 0xBCF53C34)
FLASHER_SYNC = struct.pack('<I', 0x838F583B)
PART_SIZE = 0x4000
HOST_TIMEOUT = 5.0
FLASHER_END_SILENCE = 0.3


class Reset(Exception):
    """The host went quiet or sent what the module does not expect: the port starts again."""


class Port:
    def __init__(self, path):
        # The module keeps its own slave fd open, so the port lives while the host closes it.
        self.master, self.slave = os.openpty()
        tty.setraw(self.slave)
        if os.path.lexists(path):
            os.remove(path)
        os.symlink(os.ttyname(self.slave), path)
        self.buffer = bytearray()
        self.received = 0

    def read(self, count, timeout=HOST_TIMEOUT):
        """Takes count bytes; with timeout None waits for ever."""
        while len(self.buffer) < count:
            ready, _, _ = select.select([self.master], [], [], timeout)
            if not ready:
                raise Reset()
            self.buffer += os.read(self.master, 0x10000)
        data = bytes(self.buffer[:count])
        del self.buffer[:count]
        self.received += count
        return data

    def expect(self, data):
        if self.read(len(data)) != data:
            raise Reset()

    def write(self, data):
        os.write(self.master, bytes(data))


def receive_image(port, length, nack, crc):
    """Takes the image in chunks of PART_SIZE with an ACK after each, then gives the CRC verdict."""
    image = bytearray()
    while len(image) < length:
        image += port.read(min(PART_SIZE, length - len(image)))
        port.write([ACK])
    matched = zlib.crc32(struct.pack('<I', length) + image) == crc
    port.write([ACK if matched else nack])
    return matched


def serve_debug(port):
    """Full image: the flasher, HOST_READY, the 52-byte options block, the image."""
    port.read(1, None)
    try:
        while True:
            port.read(1, FLASHER_END_SILENCE)
    except Reset:
        pass
    port.write([ACK])
    port.expect(bytes([HOST_READY]))
    port.write([ACK])
    length, _, crc, _, _, _, command = struct.unpack('<6IB', port.read(52)[:25])
    # Options received, memory configured, program memory erased, NVM erased.
    port.write([ACK] * (4 if command == 1 else 3))
    return receive_image(port, length, DEBUG_NACK, crc), command == 1


def serve_nmea(port):
    """Upgrade image: $PSTMFWUPGRADE, the identifier, start, the 20-byte options, FLASHER_READY, the image."""
    line = port.read(1, None)
    while not line.endswith(b'\n'):
        line += port.read(1)
    if line.strip() != b'$PSTMFWUPGRADE':
        raise Reset()
    port.write(b'$PSTMFWUPGRADEOK\r\n')
    port.expect(FLASHER_IDENTIFIER)
    port.write(FLASHER_SYNC)
    # The host repeats the identifier until it sees the sync word: each one is answered.
    while True:
        first = port.read(1)
        if first[0] == DEVICE_START_COMMUNICATION:
            break
        if first + port.read(3) != FLASHER_IDENTIFIER:
            raise Reset()
        port.write(FLASHER_SYNC)
    port.write([ACK])
    clean_nvm, _, _, _, length, crc = struct.unpack('<4B2I', port.read(20)[:12])
    port.expect(bytes([HOST_READY]))
    # FLASHER_READY, second ACK, program memory erased, NVM erased.
    port.write([ACK] * (4 if clean_nvm == 1 else 3))
    return receive_image(port, length, NMEA_NACK, crc), clean_nvm == 1


def serve(name, port, session):
    while True:
        port.buffer.clear()
        port.received = 0
        try:
            matched, erased = session(port)
        except Reset:
            continue
        print('%s: session ended, %d bytes received, CRC %s, NVM %s' %
              (name, port.received, 'matched' if matched else 'not matched',
               'erased' if erased else 'not erased'), flush=True)


def main():
    nmea_path, debug_path = sys.argv[1:3]
    threads = [threading.Thread(target=serve, args=('NMEA', Port(nmea_path), serve_nmea), daemon=True),
               threading.Thread(target=serve, args=('Debug', Port(debug_path), serve_debug), daemon=True)]
    for thread in threads:
        thread.start()
    for thread in threads:
        thread.join()


if __name__ == '__main__':
    main()
