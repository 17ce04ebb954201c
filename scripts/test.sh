#!/usr/bin/env bash
# Loads the database afresh, then builds and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/db.sh
timeout 1800 xvfb-run -a dotnet test tests/JalbeZo.Tests.csproj "$@"
