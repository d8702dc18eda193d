#!/usr/bin/env bash
# The test command: installs what a new machine lacks, builds, starts the stand-ins the tests use
# on 127.0.0.1 (SQL Server, Azurite, vendor services), runs the tests under Xvfb and ends with a
# line "N passed, N failed".
source "$(dirname "$0")/../stubs/env.sh"
trap '[ -n "$reported" ] || echo "0 passed, 1 failed"' EXIT
install_missing
build_all
start_sqlserver
start_azurite
start_vendor
write_registry "Galvano PrISM 8.0" CurrentUser
write_registry "Galvano PrISM Service 8.0" LocalMachine
for dir in "$ROOT/tests/Prism.Tests/bin/Debug/net48" "$ROOT/002_PrismService/bin/Debug/net48"; do
  write_service_files "$dir"
done
TESTBIN="$ROOT/tests/Prism.Tests/bin/Debug/net48"
# The tests begin behind the Keylok check: the WSATInfo.xml cache, as the service writes it from
# WSAT's answer for a store's dongle, goes into the tests' own folder only.
curl -sf "http://127.0.0.1:$VENDOR_PORT/Services/GetStoreInfo.asmx" -H 'Content-Type: text/xml; charset=utf-8' -H 'SOAPAction: "http://tempuri.org/Get"' \
  -d '<s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/"><s:Body><Get xmlns="http://tempuri.org/"><iKeylokNo>4711</iKeylokNo></Get></s:Body></s:Envelope>' |
  sed 's/.*<GetResult>//; s/<\/GetResult>.*//; s/&lt;/</g; s/&gt;/>/g; s/&quot;/"/g; s/&apos;/'"'"'/g; s/&amp;/\&/g' |
  sed "s|<StoreInfo |<StoreInfo WSATServer=\"http://127.0.0.1:$VENDOR_PORT/\" |" >"$TESTBIN/WSATInfo.xml"
mkdir -p "$TESTBIN/backups"
cp "$RUN/prism.db" "$TESTBIN/backups/Prism-ExportBackup-$(date +%Y%m%d).db"
export BLOB_ADDRESS PRISM_ROOT="$ROOT"
set +e
xvfb-run -a dotnet test "$ROOT/tests/Prism.Tests" --no-build 2>&1 | tee "$RUN/test.log"
stop_bg vendor
stop_bg azurite
stop_bg sqlserver
summary=$(grep -E "^(Passed|Failed)!" "$RUN/test.log" | tail -1)
passed=$(echo "$summary" | sed -n 's/.*Passed: *\([0-9]*\).*/\1/p')
failed=$(echo "$summary" | sed -n 's/.*Failed: *\([0-9]*\),.*/\1/p')
echo "${passed:-0} passed, ${failed:-1} failed"
reported=1
[ "${failed:-1}" = 0 ] && [ "${passed:-0}" -gt 0 ]
