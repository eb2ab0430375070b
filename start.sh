#!/usr/bin/env bash
# Builds, starts the ZALVERO stand-in on 127.0.0.1:18090 and runs the example host with the
# given verb and arguments, on a virtual display where there is none.
set -eu
cd "$(dirname "$0")"
dotnet build Renrizo.Catalog.EltaNo.sln -nologo -v q >/dev/null
mono stubs/ZALVEROService/bin/Debug/net48/ZALVEROService.exe 18090 >/dev/null &
service=$!
trap 'kill $service' EXIT
sleep 1
display=""
[ -n "${DISPLAY:-}" ] || display="xvfb-run -a"
$display mono stubs/ExampleHost/bin/Debug/net48/ExampleHost.exe "$@"
