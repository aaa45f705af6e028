#!/bin/sh
# Builds the program and starts its main window on the stand-ins in stubs/ (see README).
set -e
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/src/LicenseClient.csproj" -nologo -v q
work=${LICENCE_CLIENT_DIR:-$HOME/licence-client}
port=${ACTIVATION_SITE_PORT:-8642}
mkdir -p "$work"
if [ ! -f "$work/state.xml" ]; then
    cp "$root/tests/data/state.xml" "$work/state.xml"
    mkdir -p "$work/Aladdin Shared/HASP"
    cp -r "$root/tests/data/lmid" "$work/Aladdin Shared/HASP/"
fi
python3 "$root/stubs/activation_site.py" "$port" "$root/stubs/activation_site.txt" &
site=$!
trap 'kill $site' EXIT
cd "$work"
LICENSE_MANAGER_STATE="$work/state.xml" http_proxy="http://127.0.0.1:$port" PATH="$root/stubs:$PATH" \
    mono "$root/src/bin/Debug/net48/LicenseClient.exe" "$@"
