#!/bin/sh
# Builds every part of the suite and runs all tests. Windows Forms needs a display, so the tests
# run under xvfb-run; MONO_IOMAP=all lets the code's "\\" paths work under Mono, and
# LD_LIBRARY_PATH finds the COM stand-in stubs/ole32.
set -e
cd "$(dirname "$0")"
mkdir -p stubs/ole32/bin
gcc -shared -fPIC -O2 -o stubs/ole32/bin/libole32.so stubs/ole32/ole32.c
export MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/stubs/ole32/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
dotnet build Suite.slnx
xvfb-run -a dotnet test Suite.slnx --no-build
