#!/usr/bin/env bash
# Starts the stand-in SQL Server of stubs/sqlserver (not SQL Server itself): Debian's PostgreSQL 15
# cluster, the login role and database master, the compatibility script in template1 and every
# database, then the TDS stand-in in the background on port SQLSTUB_PORT. It can run again.
# Settings: SQLSTUB_PORT (1433), SQLSTUB_USER (sa), SQLSTUB_PASSWORD (sqlctrol_sa1).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${SQLSTUB_PORT:-1433}
user=${SQLSTUB_USER:-sa}
pass=${SQLSTUB_PASSWORD:-sqlctrol_sa1}
pg() { PGOPTIONS='-c client_min_messages=warning' runuser -u postgres -- psql -q -X -v ON_ERROR_STOP=1 "$@"; }

pg_ctlcluster 15 main start 2>/dev/null || true
until pg_isready -q; do sleep 0.5; done
pg -d postgres -v u="$user" -v p="$pass" <<'SQL'
select format('create role %I login superuser', :'u') where not exists (select from pg_roles where rolname = :'u') \gexec
select format('alter role %I password %L', :'u', :'p') \gexec
SQL
for db in $(pg -At -d postgres -c "select datname from pg_database where datallowconn"); do
  pg -d "$db" -f "$here/compat.sql"
done
pg -d postgres <<'SQL'
select 'create database master' where not exists (select from pg_database where datname = 'master') \gexec
SQL

answers() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if ! answers; then
  dotnet build "$here/sqlserver.csproj" -c Release -o "$here/bin/out" >/tmp/sqlserver-stub-build.log 2>&1 \
    || { cat /tmp/sqlserver-stub-build.log; exit 1; }
  SQLSTUB_PORT=$port setsid nohup dotnet "$here/bin/out/sqlserver.dll" >/tmp/sqlserver-stub.log 2>&1 < /dev/null &
  for _ in $(seq 120); do answers && break; sleep 0.5; done
fi
answers && echo "stand-in SQL Server answers on port $port"
