#!/usr/bin/env bash
# Starts both stand-ins with their sample seeds: the CRM on http://127.0.0.1:5080 and the ERP on
# https://localhost:5443 (its certificate made and trusted first). Ctrl+C stops both.
set -euo pipefail
cd "$(dirname "$0")/.."
bash stubs/Sap/make-cert.sh
dotnet build stubs/Crm && dotnet build stubs/Sap
trap 'kill 0' EXIT
dotnet run --no-build --project stubs/Crm -- http://127.0.0.1:5080 "$PWD/stubs/Crm/seed.json" &
dotnet run --no-build --project stubs/Sap -- https://localhost:5443 "$PWD/stubs/Sap/seed.json" "$PWD/stubs/Sap/certs" &
wait
