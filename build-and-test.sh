#!/usr/bin/env bash
# Installs the Debian packages the build and tests need (when missing), builds the solution,
# then runs every test under Mono with an Xvfb display. Last line: "N passed, N failed".
set -u
cd "$(dirname "$0")"
PKGS="mono-devel libgdiplus xvfb xauth libmono-sqlite4.0-cil"
missing=""
for p in $PKGS; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update -q >/dev/null && DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing >/dev/null || exit 1
fi
dotnet build Parking.slnx -nologo -v q -clp:ErrorsOnly || exit 1
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1920x1080x24 >/dev/null 2>&1 &
  XVFB_PID=$!
  trap 'kill $XVFB_PID 2>/dev/null' EXIT
  export DISPLAY=:99
  sleep 1
fi
export MONO_IOMAP=all
RUNNER="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
mono "$RUNNER" tests/bin/Tests.dll -noappdomain -noshadow -nocolor -xml tests/bin/result.xml
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
r = ET.parse("tests/bin/result.xml").getroot()
p = sum(int(a.get("passed", 0)) for a in r.iter("assembly"))
f = sum(int(a.get("failed", 0)) + int(a.get("errors", 0) or 0) for a in r.iter("assembly"))
print(f"{p} passed, {f} failed")
PY
exit $rc
