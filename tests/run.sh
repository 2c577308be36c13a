#!/usr/bin/env bash
# Builds EltaDor.sln and runs the xunit tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build EltaDor.sln -nologo -v q -clp:ErrorsOnly
RUNNER="$(ls -d ${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
export MONO_IOMAP=all
# Mono keeps the file dialog's last folder and its registry under $HOME/.mono: each run starts with a new profile, as
# a new user does (a last folder an earlier run left, gone since, makes every file dialog refuse Open: "does not exist")
export HOME="$(mktemp -d)"
status=0
rm -f tests/results.xml tests/xvfb.log tests/bin/Debug/stuck.txt
# -k: a Mono that crashed in native code can hang in its crash reporter, deaf to the TERM, and hold the log open
timeout -k 30 900 xvfb-run -a -e tests/xvfb.log mono "$RUNNER" tests/bin/Debug/EltaDor.Tests.dll -noshadow -parallel none -verbose -xml tests/results.xml 2>&1 | tee tests/run.log || status=$?
python3 - <<'PY'
import os, re, xml.etree.ElementTree as ET
# a test the watchdog found stuck (tests/TestRun.cs), and the threads' own frames in the last dump Mono wrote
if os.path.exists("tests/bin/Debug/stuck.txt"):
    print(open("tests/bin/Debug/stuck.txt").read())
    log = open("tests/run.log", errors="replace").read()
    if "Full thread dump:" in log:
        threads = [t.splitlines() for t in log.rsplit("Full thread dump:", 1)[1].split("\n\n") if " EltaDor." in t]
        for lines in sorted(threads, key=lambda t: "UI thread" in t[0]):
            print("\n".join([re.sub(r" \[0x.*", "", l) for l in lines[:3] + [l for l in lines[3:] if " EltaDor." in l][:8]]))
if not os.path.exists("tests/results.xml"):
    # what Xvfb printed, for a runner that could not open its display
    if os.path.exists("tests/xvfb.log"):
        print(open("tests/xvfb.log", errors="replace").read())
    print("no tests/results.xml: the runner did not end")
else:
    a = ET.parse("tests/results.xml").getroot().find("assembly")
    for t in a.iter("test"):
        if t.get("result") == "Fail":
            print("FAIL", t.get("name"), "::", t.findtext("failure/message", "").strip()[:600])
    print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $status
