#!/bin/bash
# Starts the stand-ins, then the program: `bash run.sh` for the back office, `bash run.sh billing`
# for the billing window.
set -e
cd "$(dirname "$0")"
bash stubs/winspool/build.sh >/dev/null
dotnet build Restaurant.csproj -nologo -v q -clp:ErrorsOnly
source stubs/start.sh
trap stop_stubs EXIT
export MONO_IOMAP=all
mono bin/Debug/net48/Restaurant.exe "$@"
