#!/usr/bin/env bash
# Starts the GameLog server (./run.sh) or builds and runs the tests (./run.sh test).
# First installs what is missing (unixODBC, the PostgreSQL ODBC driver, PostgreSQL), starts the
# project's own PostgreSQL server on 127.0.0.1:5433 and loads sql/GameLog.sql into a new database gamelog.
set -euo pipefail
cd "$(dirname "$0")"
PGDATA=${PGDATA:-/var/tmp/gamelog-pgdata}
PSQL=(psql -X -q -h 127.0.0.1 -p 5433 -U postgres -v ON_ERROR_STOP=1)

if ! dpkg -s unixodbc odbc-postgresql postgresql >/dev/null 2>&1; then
	apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq unixodbc odbc-postgresql postgresql >/dev/null
fi
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
if [ ! -f "$PGDATA/PG_VERSION" ]; then
	mkdir -p "$PGDATA" && chown postgres "$PGDATA"
	runuser -u postgres -- "$PGBIN/initdb" -D "$PGDATA" -A trust -U postgres >/dev/null
fi
if ! "$PGBIN/pg_isready" -q -h 127.0.0.1 -p 5433; then
	runuser -u postgres -- "$PGBIN/pg_ctl" -D "$PGDATA" -w -l "$PGDATA/server.log" -o "-h 127.0.0.1 -p 5433 -k ''" start >/dev/null
fi
if [ -z "$("${PSQL[@]}" -tAc "SELECT 1 FROM pg_database WHERE datname = 'gamelog'")" ]; then
	"${PSQL[@]}" -c "CREATE DATABASE gamelog"
	"${PSQL[@]}" -d gamelog -f sql/GameLog.sql
fi

if [ "${1:-}" = test ]; then
	dotnet test GameLog.slnx
else
	dotnet run --project src
fi
