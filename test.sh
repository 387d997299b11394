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
# Now and then Mono's first connection to a just-started Xvfb fails ("Could not open display"),
# and every window test of that run fails with it, or Mono crashes while the test process ends
# ("Test Run Aborted"); such a run is repeated on a new Xvfb.
log=$(mktemp)
for try in 1 2 3; do
  xvfb-run -a dotnet test RensaFen.slnx --no-build "$@" 2>&1 | tee "$log" && exit 0
  grep -q 'Could not open display\|Test Run Aborted' "$log" || exit 1
done
exit 1
