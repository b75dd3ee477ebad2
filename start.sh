#!/bin/bash
# Starts Zaltelin: builds it, starts the stand-ins it needs, then the program under Mono on
# $DISPLAY (Xvfb when there is none).
set -euo pipefail
source "$(dirname "$0")/.ci/standins"
cd "$ROOT"
dotnet build src/Zaltelin.csproj -c Debug >/dev/null
start_standins
trap stop_standins EXIT
# From the program's folder, as Windows starts it: it reads printer.txt from there.
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
  mono Zaltelin.exe
else
  xvfb-run -a -s "-screen 0 1920x1080x24" mono Zaltelin.exe
fi
