#!/usr/bin/env bash
# Installs the Debian packages the build and tests need (when missing), builds the solution,
# then runs every test under Mono with an Xvfb display. Last line: "N passed, N failed".
set -u
cd "$(dirname "$0")"
PKGS="mono-devel libgdiplus xvfb xauth libmono-sqlite4.0-cil fonts-liberation fonts-urw-base35 xdg-utils"
missing=""
for p in $PKGS; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update -q >/dev/null && DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing >/dev/null || exit 1
fi
# The forms are laid out for "Microsoft Sans Serif" 8.25 (AutoScaleDimensions 6x13); fontconfig
# would hand Mono DejaVu Sans (7x14), and AutoScaleMode.Font would widen every form. Liberation
# Sans measures 6x13. "Century Gothic" captions (15 pt in 22 px labels) would get DejaVu Sans,
# whose 24 px line Mono doesn't draw in them; URW Gothic's line fits.
for FONT in "microsoft-sans-serif:Microsoft Sans Serif:Liberation Sans" "century-gothic:Century Gothic:URW Gothic"; do
  IFS=: read -r NAME FAMILY PREFER <<< "$FONT"
  FONTALIAS=/etc/fonts/conf.d/99-$NAME.conf
  [ -f "$FONTALIAS" ] || cat > "$FONTALIAS" <<EOF || exit 1
<?xml version="1.0"?>
<!DOCTYPE fontconfig SYSTEM "fonts.dtd">
<fontconfig>
  <alias binding="same"><family>$FAMILY</family><prefer><family>$PREFER</family></prefer></alias>
</fontconfig>
EOF
done
rm -f tests/*/bin/*.result.xml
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
rc=0
# One runner per test assembly (tests/<Area>/bin/<Area>Tests.dll); the results are summed.
for dll in tests/*/bin/*Tests.dll; do
  timeout 1200 mono "$RUNNER" "$dll" -noappdomain -noshadow -nocolor -xml "${dll%.dll}.result.xml" || rc=1
done
python3 - <<'PY'
import glob, xml.etree.ElementTree as ET
p = f = 0
for x in glob.glob("tests/*/bin/*Tests.result.xml"):
    for a in ET.parse(x).getroot().iter("assembly"):
        p += int(a.get("passed", 0)); f += int(a.get("failed", 0)) + int(a.get("errors", 0) or 0)
print(f"{p} passed, {f} failed")
PY
exit $rc
