#!/usr/bin/env bash
# Builds glitchUI into out/app and the tests into out/tests, and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/glitchUI.csproj -c Release -o out/app
dotnet build tests/glitchUI.Tests.csproj -c Release -o out/tests
cd out/tests
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1024x800x24" mono xunit.console.exe glitchUI.Tests.dll -noshadow "$@"
