#!/usr/bin/env bash
# The test command: installs what is missing, builds, starts MariaDB and the sign-in stand-in,
# and runs the tests under Mono.
source "$(dirname "$0")/common.sh"
install_missing
dotnet build "$ROOT/tests/migrater.Tests/migrater.Tests.csproj" -nologo -v q
start_db
start_signin
# The runner goes beside the tests, so that Application.StartupPath is the folder that holds
# config/field-map, as it is beside the program.
out="$ROOT/tests/migrater.Tests/bin/Debug/net48"
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
cp -n "$packages"/xunit.runner.console/2.9.3/tools/net48/xunit.{console.exe,console.exe.config,runner.*.dll} "$out/"
# The login tests remember the user in the application-data folder: keep that out of $HOME.
export XDG_CONFIG_HOME=$(mktemp -d)
set +e
run_mono "$out/xunit.console.exe" "$out/migrater.Tests.dll" -parallel none | tee /tmp/migrater-tests.log
status=${PIPESTATUS[0]}
set -e
# xunit's summary as the plain closing line: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/migrater-tests.log |
  while read -r total errors failed skipped; do
    echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
  done
exit "$status"
