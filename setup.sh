#!/usr/bin/env bash
# Installs what the program needs (Mono, Xvfb, MariaDB, unzip), starts MariaDB, creates app_db
# and app_user with the connection string's password, loads veritabani.sql and points db.example
# at this machine. Running it again does no harm.
set -e
cd "$(dirname "$0")"
eksik=""
command -v mono >/dev/null || eksik="$eksik mono-complete"
command -v xvfb-run >/dev/null || eksik="$eksik xvfb"
command -v mariadbd >/dev/null || eksik="$eksik mariadb-server"
command -v unzip >/dev/null || eksik="$eksik unzip"
if [ -n "$eksik" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $eksik >/dev/null
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (mariadbd-safe >/dev/null 2>&1 &)
    for i in $(seq 60); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -e "CREATE DATABASE IF NOT EXISTS app_db;
CREATE USER IF NOT EXISTS 'app_user'@'%' IDENTIFIED BY 'YOUR_DB_PASSWORD';
GRANT ALL PRIVILEGES ON app_db.* TO 'app_user'@'%';"
mariadb app_db < veritabani.sql
grep -q '[[:space:]]db\.example\([[:space:]]\|$\)' /etc/hosts || echo '127.0.0.1 db.example' >> /etc/hosts
