#!/bin/bash
# Builds the program, starts what it needs and serves it on http://127.0.0.1:8080/ until stopped.
set -e
source "$(dirname "$0")/services.sh"
lock_stack
build_all
trap stop_all EXIT
start_mariadb
start_smtp
start_tds
trap 'kill $! 2>/dev/null; exit 0' INT TERM
start_site
echo "ZaldaRia serves on http://127.0.0.1:8080/ (Genel.asmx, Musteri.asmx, AracTakip.asmx, WhatsApp.asmx, Service1.asmx, Efaturas.asmx, bilgi_getir.aspx), the LorsaLin controls' example on http://127.0.0.1:8080/lorsalin/; Ctrl-C stops it."
while true; do sleep 3600 9>&- & wait $!; done
