#!/usr/bin/env bash
# Builds FIBU Light, its stand-ins and the tests, starts the stand-in SQL Server on a free data folder
# and runs all tests with the xunit console runner under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/SqlServerStandIn/SqlServerStandIn.csproj -c Release -v q -nologo
dotnet build tests/FIBULight.Tests/FIBULight.Tests.csproj -c Release -v q -nologo
daten=$(mktemp -d)
port=${FIBU_TEST_PORT:-14333}
dotnet stubs/SqlServerStandIn/bin/Release/net10.0/SqlServerStandIn.dll --port "$port" --data "$daten" > "$daten/server.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null || true; rm -rf "$daten"' EXIT
for i in $(seq 100); do grep -q listening "$daten/server.log" && break; sleep 0.2; done
cd tests/FIBULight.Tests/bin/Release/net48
rm -f config.xml Lizenz.xml save.evtador
status=0
FIBU_TEST_PORT=$port MONO_IOMAP=all LANG=de_AT.UTF-8 xvfb-run -a -s "-screen 0 1600x1000x24" \
  mono xunit.console.exe FIBULight.Tests.dll -noappdomain -parallel none "$@" | tee "$daten/tests.log" || status=$?
# the plain closing line: passed and failed tests of the runner's summary
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$daten/tests.log" |
  awk '{ print $1 - $2 - $3 - $4 " passed, " $2 + $3 " failed, " $4 " skipped" }'
exit $status
