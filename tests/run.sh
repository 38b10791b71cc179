#!/usr/bin/env bash
# Builds the solution and runs every test under mono, each in its own process, on a virtual X display
# (the programs keep static state: their connected user, the sync in progress, work left on other threads).
# Prints the closing line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build QuaraNor.sln -c Debug -v q -nologo || exit 1
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
export XDG_CONFIG_HOME="$(mktemp -d)"
export PATH="$PWD/stubs/bin:$PATH"
# One virtual display for the whole run, on the first free number, ready before the first test.
display=90
while [ -e "/tmp/.X11-unix/X$display" ] || [ -e "/tmp/.X$display-lock" ]; do display=$((display + 1)); done
Xvfb ":$display" -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
xvfb_pid=$!
trap 'kill $xvfb_pid 2>/dev/null' EXIT
for i in $(seq 1 100); do [ -e "/tmp/.X11-unix/X$display" ] && break; sleep 0.1; done
export DISPLAY=":$display"
passed=0; failed=0
# Every test method: "Class.Method" from the [Fact] / [Theory] that stands above its declaration.
tests=$(for f in tests/*.cs; do awk -v c="$(basename "$f" .cs)" '/\[(Fact|Theory)/ { want = 1; next } want && /public/ { sub(/\(.*/, ""); n = split($0, w, " "); print c "." w[n]; want = 0 }' "$f"; done)
for test in $tests; do
  out=$(mktemp)
  for attempt in 1 2 3; do
    timeout 600 mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none -method "Tests.$test" > "$out" 2>&1
    # A refused X connection is the machine's, not the test's: run the test again.
    grep -q "Could not open display" "$out" || break
  done
  cat "$out"
  line=$(grep -E "Total: [0-9]+" "$out" | tail -1)
  if [ -z "$line" ]; then
    echo "$test: the test process ended without a summary"
    failed=$((failed + 1)); continue
  fi
  total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
  bad=$(( $(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/') + $(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/') ))
  skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
  passed=$((passed + total - bad - skipped)); failed=$((failed + bad))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
