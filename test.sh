#!/usr/bin/env bash
# Builds Program and runs it under mono as a user does, with enter sent after the flush and at once.
cd "$(dirname "$0")" && dotnet build -nologo -v q || exit 1
pass=0 fail=0
check() { if [ "$1" = "$2" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $3: got '$1'"; fi; }
out=$( (sleep 15; echo) | mono bin/Debug/net48/Program.exe; echo "exit $?")
check "$out" $'Press enter to exit\nThe result was 0\nexit 0' "enter after the flush"
start=$SECONDS
out=$(echo | mono bin/Debug/net48/Program.exe; echo "exit $?")
check "$out, took $((SECONDS - start < 5 ? 0 : SECONDS - start))s" $'Press enter to exit\nexit 0, took 0s' "enter at once"
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
