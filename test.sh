#!/usr/bin/env bash
# Builds everything and runs the tests under Mono (Xvfb for the forms).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build LanveRia.sln -c Release -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
export MONO_REGISTRY_PATH=$(mktemp -d)  # a registry of its own for each run (the tests plug the driver in and out)
# Mono's Application.StartupPath is the runner's folder: run it from beside the program's files (Cache, package, GarvedexSeal.exe)
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.* tests/bin/Release/net48/
runner=tests/bin/Release/net48/xunit.console.exe
log=$(mktemp)
set +e
xvfb-run -a mono "$runner" tests/bin/Release/net48/LanveRia.Tests.dll -parallel none -noshadow 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
set -e
sum=$(grep -Eo "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$log" | tail -1)
total=$(echo "$sum" | sed -E 's/Total: ([0-9]+).*/\1/'); failed=$(echo "$sum" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$sum" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
[ -n "$total" ] || { echo "no test summary"; exit 1; }
echo "$((total - failed)) passed, $((failed + errors)) failed"
[ "$rc" -eq 0 ] && [ "$total" -gt 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
