#!/bin/bash
# Builds the program, the DevExpress stand-in and the tests, then runs the tests under Mono (and Xvfb).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build tests/TelroVia.Tests/TelroVia.Tests.csproj -nologo -v q -clp:NoSummary
OUT=tests/TelroVia.Tests/bin/Debug/net48
PACKAGES=$(dotnet nuget locals global-packages -l | sed -E 's/^global-packages: *//')
RUNNER="${PACKAGES%/}/xunit.runner.console/2.9.3/tools/net48"
cd "$OUT"
export MONO_IOMAP=all
xvfb-run -a mono "$RUNNER/xunit.console.exe" TelroVia.Tests.dll -parallel none -noshadow
