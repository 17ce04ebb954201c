#!/usr/bin/env bash
# Builds and starts the program; the database is created on first use and kept afterwards.
set -euo pipefail
cd "$(dirname "$0")/.."
JALBEZO_KEEP=1 bash scripts/db.sh
dotnet build 002_JalbeZo/JalbeZo.csproj
exe=002_JalbeZo/bin/Debug/net48/JalbeZo.exe
if [ -n "${DISPLAY:-}" ]; then mono "$exe"; else xvfb-run -a mono "$exe"; fi
