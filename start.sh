#!/bin/sh
# Builds the program if needed and starts it (under Xvfb when there is no display).
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
if [ ! -f src/bin/Debug/net48/Ber.exe ] || [ -n "$(find src stubs -newer src/bin/Debug/net48/Ber.exe -type f \( -name '*.cs' -o -name '*.csproj' -o -name '*.rtf' -o -name '*.csv' \) | head -1)" ]; then
    dotnet build src/Ber.csproj -nologo -v quiet
fi
if [ -n "$DISPLAY" ]; then
    exec mono src/bin/Debug/net48/Ber.exe "$@"
else
    exec xvfb-run -a mono src/bin/Debug/net48/Ber.exe "$@"
fi
