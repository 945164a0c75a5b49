#!/usr/bin/env bash
# Builds every part in the solution and runs the tests under Mono; prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all MSBUILDDISABLENODEREUSE=1
rm -rf TestResults
xvfb-run -a dotnet test GUIDER_3D.sln --logger "trx;LogFileName=tests.trx" --results-directory TestResults --blame-hang-timeout 5m
rc=$?
python3 - <<'PY'
import glob, re
for f in glob.glob('TestResults/*.trx'):
    t = open(f, encoding='utf-8').read()
    m = re.search(r'<Counters [^>]*', t)
    if m:
        c = dict(re.findall(r'(\w+)="(\d+)"', m.group(0)))
        print(f"{c.get('passed', 0)} passed, {int(c.get('failed', 0)) + int(c.get('error', 0))} failed")
PY
exit $rc
