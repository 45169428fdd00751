#!/usr/bin/env python3
"""Stand-in for a bench meter on a serial port (a device is not rebuilt here).

It reads what clsDevice.SerialPort_WriteCommand sends on standard input ("2016I", then one line a
character, then a CR line) and answers "<command>\\r" and, 60 ms later, "<value>:" on standard
output, so that a reply reaches the program in two pieces, as a meter's may. The values come
from a plain text data file of "COMMAND=VALUE" lines ("GET 120=CMMP6"), re-read when the file
changes. "SET <register> <value>" stores the value under "GET <register>" and writes the file back,
its "#" comment lines first. The boot-loader commands are acknowledged, and the firmware bytes (a
base64 line before each FWDATA) are kept in the file named by the second argument. It holds no
device logic: all meaning stays in clsDevice. Run it on a pseudo-terminal, e.g. socat pty,link=/dev/ttyUSB0,raw,echo=0,ignoreeof
EXEC:"meter.py data.txt firmware.bin".
"""
import base64
import os
import sys
import time

data_file = sys.argv[1]
firmware_file = sys.argv[2] if len(sys.argv) > 2 else data_file + ".firmware.bin"
values, comments, loaded_at = {}, [], None


def load():
    global values, comments, loaded_at
    mtime = os.stat(data_file).st_mtime
    if mtime != loaded_at:
        values, comments, loaded_at = {}, [], mtime
        with open(data_file, encoding="utf-8") as f:
            for line in f:
                line = line.rstrip("\r\n")
                if line.startswith("#"):
                    comments.append(line + "\n")
                elif "=" in line:
                    key, value = line.split("=", 1)
                    values[key] = value


def save():
    global loaded_at
    with open(data_file, "w", encoding="utf-8") as f:
        f.writelines(comments)
        f.writelines("%s=%s\n" % item for item in values.items())
    loaded_at = os.stat(data_file).st_mtime


def execute(command, pending):
    load()
    verb, _, rest = command.partition(" ")
    if verb == "SET":
        register, _, value = rest.partition(" ")
        values["GET " + register] = value
        save()
        return "OK"
    if verb == "BOOT" or command == "FWEND":
        return "OK"
    if command == "FWSTART":
        open(firmware_file, "wb").close()
        return "OK"
    if command == "FWDATA":
        with open(firmware_file, "ab") as f:
            f.write(pending)
        return str(len(pending))
    return values.get(command, "")


def main():
    stdin, stdout = sys.stdin.buffer, sys.stdout.buffer
    command, pending = None, b""
    for raw in stdin:
        line = raw.decode("utf-8", "replace").rstrip("\n")
        if line == "2016I":
            command = ""
        elif command is None:
            pending = base64.b64decode(line.strip()) if line.strip() else b""
        elif line == "\r":
            value = execute(command, pending)
            stdout.write(("%s\r" % command).encode("utf-8"))
            stdout.flush()
            time.sleep(0.06)
            stdout.write(("%s:" % value).encode("utf-8"))
            stdout.flush()
            pending, command = b"", None
        else:
            command += line[:1] if line else ""


main()
