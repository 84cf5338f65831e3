#!/usr/bin/env bash
# Runs a command beside the GNSS module stand-in (gnss_module.py) on two pseudo-terminals.
# Usage: bash stubs/with_module.sh COMMAND...
# Builds the serial-line library (serial_ioctl.c), starts the module with its NMEA and Debug ports
# at stubs/run/nmea and stubs/run/debug, exports them as NORNELIX_NMEA_PORT and NORNELIX_DEBUG_PORT,
# exports LD_PRELOAD and MONO_IOMAP=all, starts Xvfb when DISPLAY is unset, runs the command, stops
# what it started and returns the command's exit code.
set -u
stubs=$(cd "$(dirname "$0")" && pwd)
run="$stubs/run"
mkdir -p "$run"
gcc -shared -fPIC -O2 -o "$run/serial_ioctl.so" "$stubs/serial_ioctl.c" -ldl || exit 1

export NORNELIX_NMEA_PORT="$run/nmea" NORNELIX_DEBUG_PORT="$run/debug"
rm -f "$NORNELIX_NMEA_PORT" "$NORNELIX_DEBUG_PORT"
python3 "$stubs/gnss_module.py" "$NORNELIX_NMEA_PORT" "$NORNELIX_DEBUG_PORT" &
pids=$!
for _ in $(seq 50); do
  [ -e "$NORNELIX_NMEA_PORT" ] && [ -e "$NORNELIX_DEBUG_PORT" ] && break
  sleep 0.1
done
echo "GNSS module stand-in: NMEA port $NORNELIX_NMEA_PORT, Debug port $NORNELIX_DEBUG_PORT"

if [ -z "${DISPLAY:-}" ]; then
  display=90
  while [ -e "/tmp/.X$display-lock" ]; do display=$((display + 1)); done
  Xvfb ":$display" -screen 0 1024x768x24 -nolisten tcp >/dev/null 2>&1 &
  pids="$pids $!"
  export DISPLAY=":$display"
  for _ in $(seq 50); do [ -e "/tmp/.X11-unix/X$display" ] && break; sleep 0.1; done
fi

export LD_PRELOAD="$run/serial_ioctl.so" MONO_IOMAP=all
"$@"
rc=$?
kill $pids 2>/dev/null
wait 2>/dev/null
exit $rc
