#!/bin/sh
# Builds the site and serves it on http://127.0.0.1:8080/, with the Launch Library stand-in on port 8081.
cd "$(dirname "$0")" || exit 1
dotnet build src || exit 1
trap 'trap - TERM; kill 0' INT TERM EXIT
dotnet run stubs/LaunchLibrary.cs -- 8081 "${LAUNCHES:-$PWD/stubs/launches.json}" &
LAUNCH_LIBRARY_URL=http://127.0.0.1:8081/launch fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD/" -c nginx.conf -g "daemon off;"
