#!/usr/bin/env bash
# Builds and starts TorbeLix with its stand-ins: the server (RDA agent, SOAP service) on
# 127.0.0.1:8741, two serial printers on pseudo-terminals whose output goes to Yazici/ and a GPS
# receiver sending NMEA sentences on the pseudo-terminal /tmp/torbelix-gps.
# Without a display it runs under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build 001_TorbeLix/TorbeLix.csproj -v q -nologo
dotnet build stubs/Server/Server.csproj -v q -nologo
bin=001_TorbeLix/bin/Debug
mkdir -p "$bin/Yazici"
gcc -shared -fPIC -O2 -o "$bin/libptyserial.so" stubs/ptyserial/ptyserial.c -ldl
trap 'kill $(jobs -p) 2>/dev/null || true' EXIT
mono stubs/Server/bin/Debug/net48/Server.exe 8741 &
for port in com1 com2; do
  socat PTY,link=/tmp/torbelix-$port,raw,echo=0 OPEN:"$bin/Yazici/$port.txt",creat,append &
done
bash stubs/GPS/gps.sh /tmp/torbelix-gps &
sleep 2
export MONO_IOMAP=all
# Mono's SerialPort sets DTR and RTS, which pseudo-terminals refuse: stubs/ptyserial lets them pass.
export LD_PRELOAD="$PWD/$bin/libptyserial.so"
cd "$bin"
if [ -n "${DISPLAY:-}" ]; then mono TorbeLix.exe; else xvfb-run -a mono TorbeLix.exe; fi
