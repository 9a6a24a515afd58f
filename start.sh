#!/usr/bin/env bash
# Builds the updater and the stand-ins, starts the ErisimKod stand-in on this machine,
# points ServiceWebUrl in the built Guncelleme.exe.config at it and starts the updater.
# Usage: bash start.sh [ProgramAd] [OtomatikIndir]   (PORT, 8731 by default; DISPLAY must be set)
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8731}
dotnet build src/Guncelleme.csproj -nologo -v q
dotnet build stubs/ErisimKodServis/ErisimKodServis.csproj -nologo -v q
mono stubs/ErisimKodServis/bin/Debug/net48/ErisimKodServis.exe "$PORT" &
servis=$!
trap 'kill $servis' EXIT
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/$PORT) 2> /dev/null && break; sleep 0.2; done
sed -i "s#<value>[^<]*ErisimKod.svc</value>#<value>http://127.0.0.1:$PORT/ErisimKod.svc</value>#" src/bin/Debug/net48/Guncelleme.exe.config
MONO_IOMAP=all mono src/bin/Debug/net48/Guncelleme.exe "$@"
