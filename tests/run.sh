#!/usr/bin/env bash
# Builds everything and runs all tests under Mono; the last line reads "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build Dralenix.slnx -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
cd tests/bin/Debug/net48
rm -f ../../../results.xml
mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe Tests.dll -noshadow -parallel none -xml ../../../results.xml
rc=$?
total=$(grep -o 'total="[0-9]*"' ../../../results.xml | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' ../../../results.xml | head -1 | tr -dc 0-9)
echo "$((${total:-0} - ${failed:-0})) passed, ${failed:-1} failed"
exit $rc
