#!/usr/bin/env bash
# Builds everything and runs every test under Mono (WinForms under Xvfb); ends with "N passed, N failed".
# -noshadow: the UI controls find their user32 stand-in (libuser32.so) beside their dll.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build WelnoRex.sln -nologo -v q || exit 1
rm -f test-results.xml
export MONO_REGISTRY_PATH=$(mktemp -d)
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/WelnoRex.Tests.dll -noshadow -xml test-results.xml
passed=$(grep -o 'passed="[0-9]*"' test-results.xml | head -1 | grep -o '[0-9]*')
failed=$(grep -o 'failed="[0-9]*"' test-results.xml | head -1 | grep -o '[0-9]*')
echo "${passed:-0} passed, ${failed:-0} failed"
[ "${passed:-0}" -gt 0 ] && [ "${failed:-1}" -eq 0 ]
