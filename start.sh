#!/usr/bin/env bash
# Builds, starts the backend stand-in and then the program, with the sample USB key plugged in.
set -e
cd "$(dirname "$0")"
dotnet build LanveRia.sln -c Release -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
bin=LanveRia/bin/Release/net48
be=stubs/Backend/bin/Release/net48
mono $be/Backend.exe 18080 $be/data &
trap "kill $! 2>/dev/null" EXIT
# the sample key's driver (its registry key, as the vendor's installer leaves it; Mono keeps the registry in files)
reg=${MONO_REGISTRY_PATH:-/etc/mono/registry}; mkdir -p "$reg/LocalMachine/software/wow6432node/hsic/skf" 2>/dev/null || mkdir -p ~/.mono/registry/LocalMachine/software/wow6432node/hsic/skf
mkdir -p $bin/usbkey && rm -rf $bin/usbkey/sample && cp -r stubs/usbkey/sample $bin/usbkey/
if [ -n "$DISPLAY" ]; then mono $bin/LanveRia.exe; else xvfb-run -a -s "-screen 0 1280x1024x24" mono $bin/LanveRia.exe; fi
