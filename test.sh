#!/usr/bin/env bash
# The tests, against the real MariaDB, with the forms in a virtual X display.
set -e
cd "$(dirname "$0")"
bash setup.sh
dotnet build src
xvfb-run -a dotnet test tests
