#!/usr/bin/env bash
# Installs what is missing (mono-devel, xvfb, socat), then builds the solution and the sensor
# stand-in's pseudo-terminal helper (stubs/ptyhelper.so).
set -euo pipefail
cd "$(dirname "$0")"

if ! dpkg -s mono-devel xvfb socat >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb socat
fi
dotnet build PTM.sln -nologo -v quiet
gcc -shared -fPIC -O2 -o stubs/ptyhelper.so stubs/ptyhelper.c -ldl
