#!/usr/bin/env bash
# Stand-in for the maker's licence server and web server, both on this machine:
# Debian's MariaDB on 127.0.0.1 (default port, --skip-grant-tables, so it takes the program's own
# user and password as they are) with src/lizenzserver.sql, and stubs/vendorserver.py on 127.0.0.1:8080.
# Does nothing for a server that already runs.
set -eu
cd "$(dirname "$0")/.."
daten=/var/tmp/streamrahmenmaker-lizenzserver

if ! mariadb-admin --protocol=tcp -h 127.0.0.1 ping >/dev/null 2>&1; then
  if [ ! -d "$daten/mysql" ]; then
    mkdir -p "$daten"
    mariadb-install-db --user=root --datadir="$daten" >"$daten.log" 2>&1
  fi
  mariadbd --user=root --datadir="$daten" --bind-address=127.0.0.1 --skip-grant-tables \
    --socket="$daten.sock" --pid-file="$daten.pid" >>"$daten.log" 2>&1 &
  for i in $(seq 60); do
    mariadb-admin --protocol=tcp -h 127.0.0.1 ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
if ! mariadb --protocol=tcp -h 127.0.0.1 -e "use lizenzserver" 2>/dev/null; then
  mariadb --protocol=tcp -h 127.0.0.1 <src/lizenzserver.sql
fi

if ! python3 -c "import urllib.request; urllib.request.urlopen('http://127.0.0.1:8080/ip.php', timeout=2)" 2>/dev/null; then
  nohup python3 stubs/vendorserver.py >/var/tmp/streamrahmenmaker-vendorserver.log 2>&1 &
  sleep 1
fi
