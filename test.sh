#!/usr/bin/env bash
# Instala o que falta, compila a solução e roda os testes sob Mono e Xvfb.
# Termina com a linha "N passed, N failed"; sai com erro se um teste falhar ou nenhum rodar.
set -u
cd "$(dirname "$0")"

if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth >/dev/null
fi

dotnet build Evsalia.sln -nologo -v q || exit 1

log=$(mktemp)
MONO_IOMAP=all xvfb-run -a dotnet test tests/Evsalia.Tests/Evsalia.Tests.csproj --no-build -nologo 2>&1 | tee "$log"
passed=$(grep -oE 'Passed: +[0-9]+' "$log" | grep -oE '[0-9]+' | tail -1)
failed=$(grep -oE 'Failed: +[0-9]+' "$log" | grep -oE '[0-9]+' | tail -1)
rm -f "$log"
passed=${passed:-0}; failed=${failed:-0}
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$passed" -gt 0 ]
