#!/usr/bin/env bash
# The README's test command: builds everything, then runs the tests under Mono and Xvfb with the
# sensor stand-in. A test that hangs on a window is stopped by the timeout.
set -euo pipefail
cd "$(dirname "$0")/.."

bash build.sh
LANG=ru_RU.UTF-8 LD_PRELOAD="$PWD/stubs/ptyhelper.so" DOTNET_CLI_UI_LANGUAGE=en \
    timeout 1200 xvfb-run -a dotnet test tests/PTM_Tests --no-build
