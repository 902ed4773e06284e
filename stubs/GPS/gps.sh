#!/usr/bin/env bash
# Stand-in for the handheld's GPS receiver, a device that sends NMEA 0183 sentences on a serial
# port. Makes the pseudo-terminal named by $1 (default /tmp/torbelix-gps) with socat and sends a
# fix on it once a second: a $GPGGA sentence (position 41.012 N, 28.980667 E; GPS fix; 8
# satellites) and a $GPRMC sentence, as a receiver does.
set -u
if [ "${1:-}" != "--cumleler" ]; then
  exec socat -u EXEC:"bash $0 --cumleler" PTY,link="${1:-/tmp/torbelix-gps}",raw,echo=0
fi
while true; do
  printf '%s\r\n' '$GPGGA,093015.00,4100.7200,N,02858.8400,E,1,08,0.9,40.0,M,37.0,M,,*58' \
    '$GPRMC,093015.00,A,4100.7200,N,02858.8400,E,0.0,0.0,150324,,,A*5A' 2>/dev/null || exit 0
  sleep 1
done
