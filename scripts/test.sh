#!/usr/bin/env bash
# Builds everything and runs the tests under Mono with a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build TorbeLix/tests/TorbeLix.Tests.csproj -v q -nologo
dotnet build stubs/Server/Server.csproj -v q -nologo
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
# A temporary folder of this run's own: the tests' databases, the server stand-in's files and the
# single-copy lock of the program stay apart from any other run or a running program.
export TMPDIR=$(mktemp -d)
status=0
# The serial printers of the tests are socat pseudo-terminals, which Mono's SerialPort opens only
# with stubs/ptyserial preloaded.
xvfb-run -a env LD_PRELOAD="$PWD/TorbeLix/tests/bin/Debug/libptyserial.so" \
  mono "$runner" TorbeLix/tests/bin/Debug/TorbeLix.Tests.dll -noshadow -parallel none "$@" | tee "$TMPDIR/test.log" || status=$?
# One plain closing line: passed, failed and skipped counts from the runner's summary.
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$TMPDIR/test.log" | tail -1 |
  awk -F'[:,] *' '{ printf "%d passed, %d failed, %d skipped\n", $2 - $4 - $6 - $8, $4 + $6, $8 }'
exit $status
