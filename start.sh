#!/usr/bin/env bash
# Builds the site and serves src/ at http://127.0.0.1:8080/ until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
exec nginx -p "$PWD/" -c nginx.conf -e stderr
