#!/usr/bin/env bash
# Stands in for the WhatsApp Cloud API, an SMS gateway and an SMTP server: starts (or stops) Messaging.
#   run.sh [port]        build if needed, make a certificate for localhost and add it to Mono's user trust
#                        store, start: HTTP on port (14360), SMTP on port+1
#   run.sh stop [port]
# Pid and output: bin/messaging-<port>.pid/.log beside this file.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
[ "${1:-}" = stop ] && { kill "$(cat "$here/bin/messaging-${2:-14360}.pid" 2>/dev/null)" 2>/dev/null || true; exit 0; }
port="${1:-14360}" cert="$here/bin/cert" dll="$here/bin/Release/net10.0/Messaging.dll" log="$here/bin/messaging-$port.log"
mkdir -p "$here/bin"
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
if listening "$port" || listening $((port + 1)); then echo "messaging port $port or $((port + 1)) is already in use" >&2; exit 1; fi
if [ ! -f "$dll" ] || [ -n "$(find "$here" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$dll")" ]; then
  dotnet build "$here/Messaging.csproj" -c Release -nologo -v quiet >"$log" 2>&1 || { cat "$log" >&2; exit 1; }
fi
if [ ! -f "$cert/cert.pem" ]; then
  mkdir -p "$cert"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost/O=POS messaging stand-in/OU=$(cksum <<<"$here" | cut -d" " -f1)" \
    -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" -keyout "$cert/key.pem" -out "$cert/cert.pem" 2>/dev/null
fi
# The store SslStream (BTLS) reads, one PEM per subject hash; cert-sync would drop the other certificates there.
trust="${XDG_CONFIG_HOME:-$HOME/.config}/.mono/new-certs/Trust"
mkdir -p "$trust" && cp "$cert/cert.pem" "$trust/$(openssl x509 -hash -noout -in "$cert/cert.pem").0"
OPENSSL_CONF="$here/openssl.cnf" nohup dotnet "$dll" "$port" $((port + 1)) "$cert/cert.pem" "$cert/key.pem" >"$log" 2>&1 &
pid=$!; echo $pid >"$here/bin/messaging-$port.pid"
for _ in $(seq 1 60); do listening "$port" && listening $((port + 1)) && exit 0; kill -0 $pid 2>/dev/null || break; sleep 0.5; done
cat "$log" >&2; exit 1
