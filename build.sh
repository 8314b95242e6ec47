#!/usr/bin/env bash
# Builds the three parts, the stand-ins in stubs/ and the tests; "./build.sh test" then runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
stubs=$PWD/stubs/native/bin
mkdir -p "$stubs"
gcc -shared -fPIC -Wall -o "$stubs/libsetupapi.so" stubs/native/winapi.c
dotnet build All.slnx -nologo -v quiet
if [ "${1:-}" = test ]; then
  # setupapi.dll is found on LD_LIBRARY_PATH, kernel32's GetVolumeInformation through LD_PRELOAD.
  MONO_IOMAP=all LD_LIBRARY_PATH="$stubs" xvfb-run -a env LD_PRELOAD="$stubs/libsetupapi.so" \
    mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe tests/bin/Debug/net48/Tests.dll
fi
