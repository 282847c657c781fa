#!/usr/bin/env bash
# Builds the site and serves it on http://127.0.0.1:8080/Admin/AdminPictureMaster.aspx until stopped.
set -e
cd "$(dirname "$0")"
dotnet build AlravanMVP
service postgresql start
pg() { runuser -u postgres -- psql -tAc "$1"; }
pg "SELECT 1 FROM pg_roles WHERE rolname = 'alravan'" | grep -q 1 || pg "CREATE ROLE alravan LOGIN PASSWORD 'alravan'"
pg "SELECT 1 FROM pg_database WHERE datname = 'alravan'" | grep -q 1 || pg "CREATE DATABASE alravan OWNER alravan"
PGPASSWORD=alravan psql -h 127.0.0.1 -U alravan -q -f db/schema.sql
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf &
trap 'kill $(jobs -p); exit' INT TERM
wait
