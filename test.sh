#!/usr/bin/env bash
# Builds AppManager and its tests, then runs the tests under Mono on the stand-ins from stubs/,
# under Xvfb when there is no display. Arguments go to dotnet test (e.g. --filter StartTests).
set -e
cd "$(dirname "$0")"
dotnet build tests/AppManager.Tests -nologo -v q
source stubs/env.sh
trap 'kill $WEBSTUB_PID' EXIT
if [ -z "$DISPLAY" ]; then
    xvfb-run -a -s "-screen 0 1280x800x24" dotnet test tests/AppManager.Tests --no-build -nologo "$@"
else
    dotnet test tests/AppManager.Tests --no-build -nologo "$@"
fi
