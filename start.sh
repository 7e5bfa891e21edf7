#!/usr/bin/env bash
# Serves the employee page at http://localhost:8080/ until stopped.
# With a command (bash start.sh dotnet test tests) it runs that command once the page answers, then stops the site.
set -e
cd "$(dirname "$0")"
packages="mariadb-server mono-fastcgi-server4 nginx-light"
dpkg -s $packages >/dev/null 2>&1 || { apt-get update; DEBIAN_FRONTEND=noninteractive apt-get install -y $packages; }
service mariadb start
mysql -e "CREATE DATABASE IF NOT EXISTS backend; CREATE USER IF NOT EXISTS backend@localhost IDENTIFIED BY 'backend'; GRANT ALL ON backend.* TO backend@localhost"
mysql backend < schema.sql
dotnet build src
trap 'kill $(jobs -p)' EXIT
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD/" -c nginx.conf -g 'daemon off;' &
for i in $(seq 60); do curl -sf localhost:8080/ >/dev/null && break; sleep 2; done
if [ $# -gt 0 ]; then "$@"; else wait; fi
