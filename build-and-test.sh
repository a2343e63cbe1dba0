#!/bin/bash
# Builds the program, the DevExpress stand-in and the tests, then runs the tests under Mono (and Xvfb).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build tests/TelroVia.Tests/TelroVia.Tests.csproj -nologo -v q -clp:NoSummary
OUT=tests/TelroVia.Tests/bin/Debug/net48
RUNNER=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48 2>/dev/null || true)
cd "$OUT"
export MONO_IOMAP=all
xvfb-run -a mono "$RUNNER/xunit.console.exe" TelroVia.Tests.dll -parallel none -noshadow
