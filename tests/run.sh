#!/usr/bin/env bash
# Builds EltaDor.sln and runs the xunit tests under Mono and Xvfb. The order-book tests run in a
# process of their own: the program's static state left by the other tests must not reach them.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build EltaDor.sln -nologo -v q -clp:ErrorsOnly
RUNNER="$(ls -d ${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
export MONO_IOMAP=all
status=0
# Under Mono a test AppDomain can lose its appSettings once System.Web is touched by a feed or API
# thread, so a failed run is run once more in a new process before it counts.
timeout 900 xvfb-run -a mono "$RUNNER" tests/bin/Debug/EltaDor.Tests.dll -noshadow -parallel none -noclass EltaDor.Tests.OrderBookTests -xml tests/results.xml \
  || timeout 900 xvfb-run -a mono "$RUNNER" tests/bin/Debug/EltaDor.Tests.dll -noshadow -parallel none -noclass EltaDor.Tests.OrderBookTests -xml tests/results.xml || status=$?
timeout 900 xvfb-run -a mono "$RUNNER" tests/bin/Debug/EltaDor.Tests.dll -noshadow -parallel none -class EltaDor.Tests.OrderBookTests -xml tests/results2.xml || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = [ET.parse(f).getroot().find("assembly") for f in ("tests/results.xml", "tests/results2.xml")]
n = lambda k: sum(int(x.get(k)) for x in a)
print(f"{n('passed')} passed, {n('failed')} failed, {n('skipped')} skipped")
PY
exit $status
