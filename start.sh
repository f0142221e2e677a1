#!/usr/bin/env bash
# Starts FIBU Light with what it needs from stubs/: builds, starts the stand-in SQL Server on 127.0.0.1
# (port FIBU_PORT, default 1433; databases in ./daten) unless one is listening, then FIBU Light under Mono.
# The stand-in (and Xvfb on :99 where no display is set) keep running, since FIBU Light restarts itself
# after the database configuration.
set -euo pipefail
cd "$(dirname "$0")"
port=${FIBU_PORT:-1433}
dotnet build stubs/SqlServerStandIn/SqlServerStandIn.csproj -c Release -v q -nologo
dotnet build FIBULight/FIBULight.csproj -c Release -v q -nologo
if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  mkdir -p daten
  nohup dotnet stubs/SqlServerStandIn/bin/Release/net10.0/SqlServerStandIn.dll --port "$port" --data daten > daten/server.log 2>&1 &
  for i in $(seq 100); do grep -q listening daten/server.log && break; sleep 0.2; done
fi
cd FIBULight/bin/Release/net48
export MONO_IOMAP=all LANG=de_AT.UTF-8
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  pgrep -f "Xvfb :99" >/dev/null || { Xvfb :99 -screen 0 1600x1000x24 >/dev/null 2>&1 & sleep 1; }
fi
mono "FIBU Light.exe"
