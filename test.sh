#!/usr/bin/env bash
# Instala o que falta, compila a solução e roda os testes sob Mono e Xvfb.
# Termina com a linha "N passed, N failed"; sai com erro se um teste falhar ou nenhum rodar.
set -u
cd "$(dirname "$0")"

if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth >/dev/null
fi

# PostgreSQL em localhost: inicia o servidor, cria o papel evsalia e o banco dbevsalia (UTF8)
# quando faltam e recarrega o esquema do DataAccessLayer num dbo vazio.
command -v pg_ctlcluster >/dev/null || DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start || exit 1
pg() { runuser -u postgres -- psql -qtAX -v ON_ERROR_STOP=1 -c "$1"; }
[ "$(pg "SELECT 1 FROM pg_roles WHERE rolname = 'evsalia'")" = 1 ] ||
    pg "CREATE ROLE evsalia LOGIN PASSWORD 'evsalia'" || exit 1
[ "$(pg "SELECT 1 FROM pg_database WHERE datname = 'dbevsalia'")" = 1 ] ||
    pg "CREATE DATABASE dbevsalia OWNER evsalia ENCODING 'UTF8' TEMPLATE template0 LC_COLLATE 'C' LC_CTYPE 'C'" || exit 1
PGPASSWORD=evsalia PGOPTIONS='-c client_min_messages=warning' psql -qX -v ON_ERROR_STOP=1 -h localhost -U evsalia \
    -d dbevsalia -c 'DROP SCHEMA IF EXISTS dbo CASCADE' -f DataAccessLayer/DBEvsalia.sql >/dev/null || exit 1

dotnet build Evsalia.sln -nologo -v q || exit 1

log=$(mktemp)
MONO_IOMAP=all xvfb-run -a dotnet test tests/Evsalia.Tests/Evsalia.Tests.csproj --no-build -nologo 2>&1 | tee "$log"
passed=$(grep -oE 'Passed: +[0-9]+' "$log" | grep -oE '[0-9]+' | tail -1)
failed=$(grep -oE 'Failed: +[0-9]+' "$log" | grep -oE '[0-9]+' | tail -1)
rm -f "$log"
passed=${passed:-0}; failed=${failed:-0}
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$passed" -gt 0 ]
