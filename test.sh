#!/usr/bin/env bash
# Builds everything and runs the tests. Starts a PostgreSQL server on 127.0.0.1:5432 when none answers.
set -euo pipefail
cd "$(dirname "$0")"
if ! pg_isready -q -h 127.0.0.1 -p 5432; then
  bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
  data=/tmp/crmdemo-pgdata
  as_postgres() { if [ "$(id -u)" = 0 ]; then su postgres -s /bin/sh -c "$1"; else sh -c "$1"; fi; }
  if [ ! -d $data ]; then
    mkdir -p $data
    if [ "$(id -u)" = 0 ]; then chown postgres $data; fi
    as_postgres "$bin/initdb -D $data -A trust -U postgres" > /dev/null
  fi
  as_postgres "$bin/pg_ctl -D $data -o '-p 5432 -k /tmp -c listen_addresses=127.0.0.1' -l $data.log -w start"
fi
dotnet build All.slnx -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll "$@"
