#!/usr/bin/env bash
# Builds every project of the solution, then runs the tests under Mono with xunit's console runner.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Six.slnx
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
mono "$runner" tests/bin/Debug/net48/Tests.dll | tee /tmp/six-tests.log
# The runner's summary as a plain closing line.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/six-tests.log |
  awk '{ printf "%d passed, %d failed, %d skipped\n", $1 - $2 - $3 - $4, $2 + $3, $4 }'
