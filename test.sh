#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono, on a virtual display where there is none.
set -eu
cd "$(dirname "$0")"
dotnet build Renrizo.Catalog.EltaNo.sln -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
display=""
[ -n "${DISPLAY:-}" ] || display="xvfb-run -a"
$display mono "$runner" tests/Renrizo.Catalog.EltaNo.Tests/bin/Debug/net48/Renrizo.Catalog.EltaNo.Tests.dll -parallel none
