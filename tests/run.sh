#!/usr/bin/env bash
# Builds the solution and runs every test under mono, inside a virtual X display.
# Prints the closing line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build QuaraNor.sln -c Debug -v q -nologo || exit 1
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
export XDG_CONFIG_HOME="$(mktemp -d)"
export PATH="$PWD/stubs/bin:$PATH"
out=$(mktemp)
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none 2>&1 | tee "$out"
line=$(grep -E "Total: [0-9]+" "$out" | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$line" ]; then echo "0 passed, 1 failed"; exit 1; fi
bad=$((failed + errors))
echo "$((total - failed - skipped)) passed, $bad failed"
[ "$bad" -eq 0 ]
