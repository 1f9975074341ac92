#!/usr/bin/env bash
# Builds glitchUI with the stand-ins for glitch.exe and winmm into out/app, builds the tests into
# out/tests beside copies of both stand-ins, and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/glitchUI.csproj -c Release -o out/app
dotnet build stubs/glitch/glitch.csproj -c Release -o out/app
gcc -shared -fPIC -Wall -o out/app/libwinmm.so stubs/winmm/winmm.c
dotnet build tests/glitchUI.Tests.csproj -c Release -o out/tests
cp out/app/glitch.exe out/app/libwinmm.so out/tests/
cd out/tests
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1024x800x24" mono xunit.console.exe glitchUI.Tests.dll -noshadow "$@"
