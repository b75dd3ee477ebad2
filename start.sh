#!/bin/bash
# Starts Zaltelin: builds it, starts the stand-ins it needs, then the program under Mono on
# $DISPLAY (Xvfb when there is none).
set -euo pipefail
source "$(dirname "$0")/.ci/standins"
cd "$ROOT"
dotnet build src/Zaltelin.csproj -c Debug >/dev/null
start_standins
trap stop_standins EXIT
if [ -n "${DISPLAY:-}" ]; then
  mono src/bin/Debug/net48/Zaltelin.exe
else
  xvfb-run -a -s "-screen 0 1366x768x24" mono src/bin/Debug/net48/Zaltelin.exe
fi
