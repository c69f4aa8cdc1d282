#!/usr/bin/env bash
# Starts the app here: the trip API replacement (stubs/Server) on 127.0.0.1 and the device console
# (stubs/Device) with WELSAFEN_API pointing the app at it. The phone's folder and the uploads go to run/.
set -e
cd "$(dirname "$0")/.."
port=${WELSAFEN_PORT:-5080}
dotnet build stubs/Device -v q -nologo -clp:ErrorsOnly
dotnet build stubs/Server -v q -nologo -clp:ErrorsOnly
mkdir -p run
dotnet stubs/Server/bin/Debug/net10.0/Server.dll "http://127.0.0.1:$port" stubs/Server/trips.json run/uploads > run/server.log 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for _ in $(seq 100); do grep -q "API de viajes" run/server.log && break; sleep 0.2; done
export WELSAFEN_API="http://127.0.0.1:$port/AppWelsaFen_API/api"
dotnet stubs/Device/bin/Debug/net10.0/Device.dll run/device
