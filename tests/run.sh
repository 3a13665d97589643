#!/usr/bin/env bash
# Builds everything, then runs each test class in a test host of its own: Mono's Windows Forms keeps
# process-wide state (the thread that receives every await's continuation, one X11 connection) that
# the program's forms and static settings share, so classes are kept apart. Each class starts from no
# saved settings: Mono keeps user.config under $XDG_DATA_HOME, here an empty folder of the class's own.
# Xvfb runs with -noreset: by default it resets when its last client leaves, and a window opened during
# the reset finds no display.
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build BridgeScorer.sln || exit 1
passed=0; failed=0
for f in tests/BridgeScorer.Tests/*Tests.cs; do
  c=$(basename "$f" .cs)
  data=$(mktemp -d)
  out=$(XDG_DATA_HOME=$data xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" dotnet test tests/BridgeScorer.Tests --no-build --filter "FullyQualifiedName~BridgeScorer.Tests.$c." 2>&1)
  rm -rf "$data"
  echo "$out" | grep -E "^\s+Failed |Error Message|^\s+(Assert|System)\.|Passed!|Failed!" | sed "s/^/[$c] /"
  p=$(echo "$out" | grep -oE "Passed: +[0-9]+" | grep -oE "[0-9]+" | tail -1); x=$(echo "$out" | grep -oE "Failed: +[0-9]+" | grep -oE "[0-9]+" | tail -1)
  [ -z "$p$x" ] && x=1
  passed=$((passed + ${p:-0})); failed=$((failed + ${x:-0}))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
