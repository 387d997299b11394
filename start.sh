#!/usr/bin/env bash
# Builds and starts RensaFen under Mono on the current display, with the stand-in for the
# vendor's licence server and the PageRank and Alexa services (stubs/VendorServices) running.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build RensaFen.slnx -v q -nologo
port=${VENDOR_SERVICES_PORT:-8899}
mono stubs/VendorServices/bin/Debug/net48/VendorServices.exe "$port" &
stand_in=$!
trap 'kill $stand_in' EXIT
export http_proxy=http://127.0.0.1:$port/ no_proxy=localhost,127.0.0.1 MONO_IOMAP=all
mono src/bin/Debug/net48/RensaFen.exe
