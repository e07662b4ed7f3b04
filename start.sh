#!/usr/bin/env bash
# Builds the program and starts it under Mono, with the stand-ins of stubs/ first on PATH.
set -e
cd "$(dirname "$0")"
bash setup.sh
dotnet build src
cikti="$PWD/src/bin/Debug/net48"
cp stubs/MSC_Güncelleyici.exe "$cikti/"
export PATH="$PWD/stubs:$PATH"
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a mono "$cikti/MetinŞifrelemeÇözme.exe"
fi
exec mono "$cikti/MetinŞifrelemeÇözme.exe"
