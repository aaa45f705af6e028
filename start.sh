#!/bin/sh
# Builds the program and starts its main window on the stand-ins in stubs/ (see README).
set -e
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/src/LicenseClient.csproj" -nologo -v q
work=${LICENCE_CLIENT_DIR:-$HOME/licence-client}
mkdir -p "$work"
[ -f "$work/state.xml" ] || cp "$root/tests/data/state.xml" "$work/state.xml"
cd "$work"
LICENSE_MANAGER_STATE="$work/state.xml" PATH="$root/stubs:$PATH" mono "$root/src/bin/Debug/net48/LicenseClient.exe" "$@"
