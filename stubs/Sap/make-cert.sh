#!/usr/bin/env bash
# Makes the ERP stand-in's self-signed certificate for localhost and 127.0.0.1 (stubs/Sap/certs)
# and adds it to the machine's trust store, so the programs' HTTPS calls to the stand-in are trusted.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
trusted=/usr/local/share/ca-certificates/erp-stub.crt
if [ ! -f "$here/certs/cert.pem" ] || ! cmp -s "$here/certs/cert.pem" "$trusted"; then
  mkdir -p "$here/certs"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost" \
    -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" \
    -keyout "$here/certs/key.pem" -out "$here/certs/cert.pem" 2>/dev/null
  cp "$here/certs/cert.pem" "$trusted"
  update-ca-certificates >/dev/null
fi
