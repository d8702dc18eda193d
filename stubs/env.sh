# Helpers the start commands and the test command source: build, start and stop the stand-ins
# on 127.0.0.1, write the registry values and the blob address. Run state lives under run/.
set -e
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
RUN="$ROOT/run"
SQL_PORT=14330
BLOB_PORT=10000
VENDOR_PORT=8785
export MONO_IOMAP=all
mkdir -p "$RUN"

# Debian packages, npm and NuGet packages a new machine lacks.
install_missing() {
  local tool
  for tool in mono-service xvfb-run csharp curl openssl; do
    command -v $tool >/dev/null && continue
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete mono-4.0-service xvfb curl openssl >/dev/null
    break
  done
  [ -x "$ROOT/stubs/azurite/node_modules/.bin/azurite-blob" ] || (cd "$ROOT/stubs/azurite" && npm install --no-audit --no-fund --silent)
}

build_all() {
  dotnet build "$ROOT/Prism.slnx" -nologo -v q -clp:ErrorsOnly
}

wait_port() {
  for _ in $(seq 1 100); do
    (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
    sleep 0.2
  done
  echo "nothing answers on port $1" >&2
  return 1
}

# Starts a process in its own process group, remembering the group in run/<name>.pid.
start_bg() {
  local name=$1; shift
  setsid "$@" >"$RUN/$name.log" 2>&1 &
  echo $! >"$RUN/$name.pid"
}

stop_bg() {
  [ -f "$RUN/$1.pid" ] && kill -- -"$(cat "$RUN/$1.pid")" 2>/dev/null || true
  rm -f "$RUN/$1.pid"
}

# The SQL Server stand-in with a fresh prism database from the schema and seed file.
start_sqlserver() {
  stop_bg sqlserver
  rm -f "$RUN/prism.db"
  start_bg sqlserver mono "$ROOT/stubs/SqlServer/bin/Debug/net48/SqlServerStub.exe" $SQL_PORT "$RUN/prism.db" "$ROOT/002_PrismService/Prism/Data/prism.sql"
  wait_port $SQL_PORT
}

# An account SAS for Azurite's development account (blob service, all permissions, a day).
blob_sas() {
  local key="Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw=="
  local se; se=$(date -u -d '+1 day' +%Y-%m-%dT%H:%M:%SZ)
  local sign; sign=$(printf 'devstoreaccount1\nrwdlacup\nb\nsco\n\n%s\n\nhttps,http\n2018-03-28\n' "$se" |
    openssl dgst -sha256 -mac HMAC -macopt "hexkey:$(printf %s "$key" | base64 -d | od -An -v -tx1 | tr -d " \n")" -binary | base64)
  printf 'sv=2018-03-28&ss=b&srt=sco&sp=rwdlacup&se=%s&spr=https,http&sig=%s' "$se" "$(printf %s "$sign" | sed 's/+/%2B/g; s/\//%2F/g; s/=/%3D/g')"
}

# Azurite's blob service with the prism-menus container; BLOB_ADDRESS is the base PeldeZo uses.
start_azurite() {
  stop_bg azurite
  rm -rf "$RUN/azurite"
  mkdir -p "$RUN/azurite"
  start_bg azurite "$ROOT/stubs/azurite/node_modules/.bin/azurite-blob" --blobHost 127.0.0.1 --blobPort $BLOB_PORT --location "$RUN/azurite" --disableTelemetry
  wait_port $BLOB_PORT
  BLOB_ADDRESS="http://127.0.0.1:$BLOB_PORT/devstoreaccount1?$(blob_sas)"
  curl -sf -X PUT "http://127.0.0.1:$BLOB_PORT/devstoreaccount1/prism-menus?restype=container&$(blob_sas)" -H "x-ms-version: 2018-03-28" >/dev/null
  export BLOB_ADDRESS
}

# Database settings under Software\Galvano\<key>, in CurrentUser or LocalMachine.
write_registry() {
  csharp -e "var k = Microsoft.Win32.Registry.$2.CreateSubKey(@\"Software\\Galvano\\$1\"); k.SetValue(\"Server\", \"127.0.0.1,$SQL_PORT\"); k.SetValue(\"Database\", \"prism\"); k.SetValue(\"User\", \"sa\"); k.SetValue(\"Password\", \"prism\"); k.Close();"
}

# Points PeldeZo's menuBlobAddress setting in the given .exe.config at Azurite.
set_blob_address() {
  local esc; esc=$(printf '%s' "$BLOB_ADDRESS" | sed 's/&/\&amp;/g; s/[&|\\]/\\&/g')
  sed -i "/name=\"menuBlobAddress\"/{n;s|<value>.*</value>|<value>$esc</value>|}" "$1"
}

# The vendor services stand-in (WSAT, Weborder, AtDoor, maps) with a fresh upload folder.
start_vendor() {
  stop_bg vendor
  rm -rf "$RUN/uploads"
  start_bg vendor mono "$ROOT/stubs/VendorServices/bin/Debug/net48/VendorServicesStub.exe" $VENDOR_PORT "$ROOT/stubs/VendorServices/vendor-data.xml" "$RUN/uploads"
  wait_port $VENDOR_PORT
}

# Prism.config in the service's folder: the WSAT and maps servers, here the vendor services stand-in.
write_service_files() {
  cat >"$1/Prism.config" <<XML
<PrismConfig>
  <WSAT_Server>http://127.0.0.1:$VENDOR_PORT/</WSAT_Server>
  <MAPS_Server>http://127.0.0.1:$VENDOR_PORT/</MAPS_Server>
</PrismConfig>
XML
}
