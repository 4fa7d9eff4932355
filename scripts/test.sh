#!/bin/bash
# Builds, starts what the tests need on 127.0.0.1, runs the tests and stops what it started.
set -e
source "$(dirname "$0")/services.sh"
lock_stack
build_all
trap stop_all EXIT
rm -rf "$RUN/mariadb" "$RUN/mail" "$RUN/uyumsoft" "$RUN/efatura" "$RUN/efaturagelen"
start_mariadb
start_smtp
start_tds
start_site
set +e
dotnet test "$ROOT/tests/Tests.csproj" -nologo --no-build 2>&1 | tee "$RUN/test.log"
rc=${PIPESTATUS[0]}
# The closing line in the plain form: "N passed, N failed".
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\),.*/\2 passed, \1 failed/p' "$RUN/test.log" | tail -1
exit $rc
