#!/usr/bin/env bash
# Starts PrismService under mono-service with the SQL Server and vendor services stand-ins.
# Stop it with: kill -TERM $(cat run/prismservice.lock)
source "$(dirname "$0")/env.sh"
install_missing
build_all
start_sqlserver
start_vendor
write_registry "Galvano PrISM Service 8.0" LocalMachine
BIN="$ROOT/002_PrismService/bin/Debug/net48"
write_service_files "$BIN"
# The nightly export backup the Storenet uploads send (EXPORT_BACKUP_PATH is "backups").
mkdir -p "$RUN/service/backups"
cp "$RUN/prism.db" "$RUN/service/backups/Prism-ExportBackup-$(date +%Y%m%d).db"
cp "$ROOT/stubs/netsh/bin/Debug/net48/netsh.exe" "$RUN/service/"
LOCK="$RUN/prismservice.lock"
[ -f "$LOCK" ] && ! kill -0 "$(cat "$LOCK")" 2>/dev/null && rm -f "$LOCK"
mono-service -l:"$LOCK" -d:"$RUN/service" "$BIN/PrismService.exe"
sleep 1
echo "PrismService started (pid $(cat "$LOCK")); log: $RUN/service/PrismService.log"
echo "StationServices: http://localhost:8780/PrismService/StationServices.wsdl"
echo "RemoteServices:  http://localhost:8780/PrismService/RemoteServices.wsdl"
