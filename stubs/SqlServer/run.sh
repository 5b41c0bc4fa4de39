#!/usr/bin/env bash
# Stands in for SQL Server: starts (or stops) the TDS listener that hands statements to SQLite.
#   run.sh [port] [dbfile] [schema.sql]   build if needed, start in the background, wait until the port answers
#   run.sh stop [port]                    stop the server started on that port
# The pid goes to /tmp/sqlserver-stub-<port>.pid, the output to /tmp/sqlserver-stub-<port>.log.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
if [ "${1:-}" = stop ]; then
  pidfile="/tmp/sqlserver-stub-${2:-14330}.pid"
  if [ -f "$pidfile" ]; then
    pid="$(cat "$pidfile")"
    kill "$pid" 2>/dev/null || true
    for _ in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
    rm -f "$pidfile"
  fi
  exit 0
fi
port="${1:-14330}"
db="${2:-/tmp/sqlserver-stub/pos.sqlite}"
schema="${3:-}"
pidfile="/tmp/sqlserver-stub-$port.pid"
log="/tmp/sqlserver-stub-$port.log"
dll="$here/bin/Release/net10.0/SqlServer.dll"
if [ -f "$pidfile" ] && kill -0 "$(cat "$pidfile")" 2>/dev/null; then echo "already running on $port" >&2; exit 0; fi
if listening "$port"; then echo "port $port is already in use" >&2; exit 1; fi
if [ ! -f "$dll" ] || [ -n "$(find "$here" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$dll")" ]; then
  dotnet build "$here/SqlServer.csproj" -c Release -nologo -v quiet >"/tmp/sqlserver-stub-build.log" 2>&1 || { cat /tmp/sqlserver-stub-build.log >&2; exit 1; }
fi
mkdir -p "$(dirname "$db")"
# Started from the caller's directory, so that db/schema.sql is found relative to it (or to the repository root).
args=("$port" "$db")
[ -n "$schema" ] && args+=("$schema")
nohup dotnet "$dll" "${args[@]}" >"$log" 2>&1 &
echo $! >"$pidfile"
for _ in $(seq 1 120); do
  if listening "$port"; then exit 0; fi
  if ! kill -0 "$(cat "$pidfile")" 2>/dev/null; then cat "$log" >&2; rm -f "$pidfile"; exit 1; fi
  sleep 0.5
done
echo "SQL Server stand-in did not start listening on $port" >&2
cat "$log" >&2
exit 1
