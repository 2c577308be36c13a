#!/usr/bin/env bash
# Starts MariaDB (standing in for MySQL) on 127.0.0.1:3312 (the MySQLPort of App.config) with the settings the code needs,
# creates database `eltador` with the root password that ConfigurationService's connection string
# names, and loads db/schema.sql. Safe to run again: a running server is reused.
set -euo pipefail
cd "$(dirname "$0")"
DATADIR="${ELTADOR_DB_DIR:-/tmp/eltador-mariadb}"
PORT="${ELTADOR_DB_PORT:-3312}"
SOCK="$DATADIR/mysqld.sock"

if ! mysqladmin --protocol=tcp -h127.0.0.1 -P"$PORT" -uroot -pYOUR_DB_PASSWORD ping >/dev/null 2>&1; then
  if [ ! -d "$DATADIR/mysql" ]; then
    mkdir -p "$DATADIR"
    mysql_install_db --user=root --datadir="$DATADIR" --lower-case-table-names=1 >/dev/null
  fi
  (mariadbd --user=root --datadir="$DATADIR" --port="$PORT" --bind-address=127.0.0.1 --socket="$SOCK" \
      --lower-case-table-names=1 --local-infile=1 --max-connections=500 --skip-name-resolve >"$DATADIR/server.log" 2>&1 &)
  for i in $(seq 1 60); do
    mysqladmin --socket="$SOCK" -uroot ping >/dev/null 2>&1 && break
    sleep 1
  done
  mysql --socket="$SOCK" -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS eltador;
CREATE USER IF NOT EXISTS 'root'@'127.0.0.1' IDENTIFIED BY 'YOUR_DB_PASSWORD';
GRANT ALL PRIVILEGES ON *.* TO 'root'@'127.0.0.1' WITH GRANT OPTION;
FLUSH PRIVILEGES;
SQL
fi

if [ -f schema.sql ]; then
  mysql --protocol=tcp -h127.0.0.1 -P"$PORT" -uroot -pYOUR_DB_PASSWORD eltador < schema.sql
fi
echo "MariaDB ready on 127.0.0.1:$PORT, database eltador"
