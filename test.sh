#!/bin/bash
# Builds the program and its tests, starts the stand-ins on a fresh database, runs the tests
# under Xvfb and prints "N passed, N failed".
set -e
cd "$(dirname "$0")"
bash stubs/winspool/build.sh >/dev/null
dotnet build tests/Restaurant.Tests -nologo -v q -clp:ErrorsOnly
export POS_DB="$PWD/bin/test.db"
rm -f "$POS_DB"*
source stubs/start.sh
trap stop_stubs EXIT
export MONO_IOMAP=all
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
set +e
# A large nursery keeps the collector from closing files a test leaves open, so such leaks show.
MONO_GC_PARAMS=nursery-size=512m timeout 1500 xvfb-run -a mono "$runner" tests/Restaurant.Tests/bin/Debug/net48/Restaurant.Tests.dll -noshadow -xml bin/results.xml "$@"
code=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('bin/results.xml').getroot().find('assembly')
total, failed = int(a.get('total')), int(a.get('failed')) + int(a.get('errors', 0))
print(f"{total - failed - int(a.get('skipped'))} passed, {failed} failed")
PY
exit $code
