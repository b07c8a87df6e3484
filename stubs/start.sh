#!/usr/bin/env bash
# Starts the data server stand-in on the sample menu files (the daily one dated today) and the
# stand-in phone with the app, whose downloads go through the server as the phone's proxy.
# The server stops when the phone ends. Arguments go to the phone (e.g. --home DIR).
set -eu
cd "$(dirname "$0")/.."
data=$(mktemp -d)
trap 'kill $server 2>/dev/null; rm -rf "$data"' EXIT
{ printf '%s\r\n' "$(date +%-d.%-m.%Y)"; tail -n +2 stubs/data/hotovky_uhrineves.doc; } > "$data/hotovky_uhrineves.doc"
cp stubs/data/hotovky_stala_jidla.doc "$data/"
dotnet build stubs/Device -nologo -v q > /dev/null
python3 stubs/data-server.py "$data" > "$data/server" 2> /dev/null &
server=$!
until [ -s "$data/server" ]; do sleep 0.1; done
http_proxy="http://127.0.0.1:$(sed 's/.*://' "$data/server")" dotnet stubs/Device/bin/Debug/net10.0/Device.dll "$@" 2> /dev/null
