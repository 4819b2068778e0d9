#!/bin/sh
# Builds every part of the suite and runs all tests. Windows Forms needs a display, so the tests
# run under xvfb-run; MONO_IOMAP=all lets the code's "\\" paths work under Mono.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Suite.slnx
xvfb-run -a dotnet test Suite.slnx --no-build
