#!/usr/bin/env bash
# Starts the sensor STAND-IN (stubs/SensorStub) on one end of a socat pseudo-terminal pair and the
# terminal on the other end, which SerialPort.GetPortNames() lists as /dev/ttyUSB<N>. Lines typed
# here go to the stand-in ("heat N" warms point N, "fail N" stops it measuring). Closing the
# terminal stops the stand-in.
set -euo pipefail
cd "$(dirname "$0")/.."

bash build.sh
n=0
while [ -e "/dev/ttyUSB$n" ]; do n=$((n + 1)); done
port="/dev/ttyUSB$n"
sensor=$(mktemp -u /tmp/ptm-sensor.XXXXXX)
stub=""
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$sensor" &
link=$!
trap 'kill $stub $link 2>/dev/null' EXIT
while [ ! -e "$port" ] || [ ! -e "$sensor" ]; do sleep 0.1; done

# Mono's file dialog opens in the desktop folder while no folder is saved yet; a machine with no desktop session lacks it.
mkdir -p "$HOME/Desktop"
export LANG=ru_RU.UTF-8 LD_PRELOAD="$PWD/stubs/ptyhelper.so"
exec 3<&0
mono stubs/SensorStub/bin/Debug/net48/SensorStub.exe "$sensor" <&3 &
stub=$!
echo "Терминал: порт датчика $port"
if [ -n "${DISPLAY:-}" ]; then
    mono PTM_Terminal/bin/Debug/net48/PTM_Terminal.exe
else
    xvfb-run -a mono PTM_Terminal/bin/Debug/net48/PTM_Terminal.exe
fi
