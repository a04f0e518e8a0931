#!/bin/sh
# Restores, builds the program and its tests, and runs every test under Mono (and Xvfb when
# there is no display). The exit code says pass or fail.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build tests/Ber.Tests/Ber.Tests.csproj -nologo -v quiet
RUNNER=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
if [ -n "$DISPLAY" ]; then
    mono "$RUNNER" tests/Ber.Tests/bin/Debug/net48/Ber.Tests.dll -parallel none "$@"
else
    xvfb-run -a mono "$RUNNER" tests/Ber.Tests/bin/Debug/net48/Ber.Tests.dll -parallel none "$@"
fi
