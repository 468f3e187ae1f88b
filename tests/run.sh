#!/bin/sh
# Builds the program and its tests, then runs the tests under Mono on the display in $DISPLAY
# (an X server such as Xvfb). The tests make their own data in /SOHOMoney.
set -e
cd "$(dirname "$0")/.."
dotnet build -nologo -v q tests/Tests.csproj
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
MONO_IOMAP=all timeout 1200 mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -noshadow > tests/bin/results.txt 2>&1
rc=$?
set -e
cat tests/bin/results.txt
awk '/Tests  Total:/ { gsub(",", ""); print ($3 - $5 - $7 - $9) " passed, " ($5 + $7) " failed, " $9 " skipped" }' tests/bin/results.txt
exit $rc
