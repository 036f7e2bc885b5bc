#!/usr/bin/env bash
# Builds the whole solution and runs every xunit test under Mono.
set -eo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Backend.slnx -c Release -v q -nologo
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
status=0
mono "$runner" 001_ElroVia/tests/bin/Release/net48/ElroVia.Tests.dll 002_RalteTec/tests/bin/Release/net48/RalteTec.Tests.dll \
    -parallel none -noshadow "$@" | tee /tmp/backend-tests.log || status=$?
# The runner's summary, as one closing line: "N passed, N failed".
sed -nE 's/.*Total: *([0-9]+), Errors: *([0-9]+), Failed: *([0-9]+), Skipped: *([0-9]+).*/\1 \2 \3 \4/p' /tmp/backend-tests.log |
    awk '{ t += $1; e += $2; f += $3; s += $4 } END { printf "%d passed, %d failed, %d skipped\n", t - f - e - s, f + e, s }'
exit $status
