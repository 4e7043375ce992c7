#!/usr/bin/env bash
# Builds the native stand-ins of stubs/ with gcc into the folder given (next to QuanoRa.exe, or
# next to the test assembly), where Mono finds them. The binaries are never committed.
set -euo pipefail
out="$1"
here="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$out"
if [ -f "$here/device/device.c" ]; then
  gcc -shared -fPIC -O2 -Wall -o "$out/device.wtq" "$here/device/device.c"
fi
if [ -f "$here/win32/win32.c" ]; then
  gcc -shared -fPIC -O2 -Wall -o "$out/libwin32stub.so" "$here/win32/win32.c"
fi
