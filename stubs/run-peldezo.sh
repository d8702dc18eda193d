#!/usr/bin/env bash
# Runs PeldeZo's form under Xvfb with the SQL Server stand-in and Azurite: it dumps the menu
# tables to XML, uploads the file to the prism-menus container and exits.
source "$(dirname "$0")/env.sh"
install_missing
build_all
start_sqlserver
start_azurite
write_registry "Galvano PrISM 8.0" CurrentUser
BIN="$ROOT/001_PeldeZo/bin/Debug/net48"
set_blob_address "$BIN/PeldeZo.exe.config"
(cd "$BIN" && xvfb-run -a mono PeldeZo.exe)
echo "Blobs in prism-menus:"
curl -s "http://127.0.0.1:$BLOB_PORT/devstoreaccount1/prism-menus?restype=container&comp=list&$(blob_sas)" -H "x-ms-version: 2018-03-28" | grep -o '<Name>[^<]*</Name>'
stop_bg azurite
stop_bg sqlserver
