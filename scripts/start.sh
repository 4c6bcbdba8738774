#!/usr/bin/env bash
# The start command: builds if needed, starts MariaDB and the sign-in stand-in where they are not
# running, and starts the program under Mono.
source "$(dirname "$0")/common.sh"
install_missing
exe="$ROOT/src/bin/Debug/net48/migrater.exe"
# Incremental: builds only what changed since the last build.
dotnet build "$ROOT/src/migrater.csproj" -nologo -v q
start_db
start_signin
cd "$(dirname "$exe")"
run_mono "$exe"
