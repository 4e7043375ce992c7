#!/usr/bin/env bash
# Stands in for the update server (Settings.UpdateServerUrl, default http://127.0.0.1:8765/):
# serves the folder www/ (or the folder given second) over HTTP on 127.0.0.1, as it is on disk.
#   firmware/latest.txt   latest firmware version ("2.6")
#   firmware/2.6.bin      that image (first line: its version, as stubs/device/device.c reads it)
#   tool/latest.txt       latest tool version (the program's own 1.0.0.0: no tool prompt)
# Usage: serve.sh [port] [folder]    (port 8765 by default; Ctrl+C stops it)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
exec python3 -m http.server --bind 127.0.0.1 --directory "${2:-$here/www}" "${1:-8765}"
