#!/usr/bin/env bash
# Starts the stand-in servers, builds and starts the program on the current display.
set -e
cd "$(dirname "$0")"
bash stubs/lizenzserver.sh
dotnet build src/streamrahmenmaker.csproj
PATH="$PWD/stubs:$PATH" mono src/bin/Debug/net48/streamrahmenmaker.exe
