#!/bin/bash
# Starts MariaDB, loads the schema, builds, and serves the application on http://localhost:8080/
set -e
cd "$(dirname "$0")"
service mariadb start
mariadb < src/schema.sql
pkill -f "fastcgi-mono-server4.*:9000" && sleep 1
nginx -p "$PWD" -c "$PWD/nginx.conf" -s stop 2> /dev/null && sleep 1
dotnet build src
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 > /tmp/program-fastcgi.log 2>&1 &
nginx -p "$PWD" -c "$PWD/nginx.conf"
until curl -sf -o /dev/null http://localhost:8080/frmLogin.aspx; do sleep 1; done
echo "Open http://localhost:8080/frmLogin.aspx?UserId=1&UserRole=Admin, then http://localhost:8080/frmParaList.aspx?TestType=1"
