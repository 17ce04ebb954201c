#!/usr/bin/env bash
# Installs what the build, the tests and the program need (Debian packages), once.
set -euo pipefail
missing=()
for p in mono-complete mariadb-server xvfb xauth; do
    dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p")
done
if [ ${#missing[@]} -gt 0 ]; then
    sudo=; [ "$(id -u)" -eq 0 ] || sudo=sudo
    $sudo apt-get update
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y "${missing[@]}"
fi
