#!/bin/bash
# Installs the Debian packages that build, run and test the program (idempotent).
set -e
PKGS="mono-devel mono-fastcgi-server4 nginx-light mariadb-server python3-aiosmtpd libgdiplus"
missing=""
for p in $PKGS; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
echo "deps: ok"
