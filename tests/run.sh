#!/usr/bin/env bash
# Builds EltaDor.sln and runs the xunit tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build EltaDor.sln -nologo -v q -clp:ErrorsOnly
RUNNER="$(ls -d ${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
export MONO_IOMAP=all
status=0
rm -f tests/results.xml
timeout 900 xvfb-run -a mono "$RUNNER" tests/bin/Debug/EltaDor.Tests.dll -noshadow -parallel none -verbose -xml tests/results.xml || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/results.xml").getroot().find("assembly")
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $status
