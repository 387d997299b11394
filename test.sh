#!/usr/bin/env bash
# Installs what a fresh Debian machine lacks (Mono, its Windows Forms, libgdiplus, Xvfb), builds
# the program, the stand-ins and the tests, and runs the tests under Mono on a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
missing=$(for p in mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth; do
  dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  sudo=$([ "$(id -u)" = 0 ] || echo sudo)
  $sudo apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq $missing
fi
export MONO_IOMAP=all
dotnet build RensaFen.slnx
xvfb-run -a dotnet test RensaFen.slnx --no-build "$@"
