#!/usr/bin/env bash
# Builds and starts TorbeLix with its stand-ins: the server (RDA agent, SOAP service) on
# 127.0.0.1:8741, Debian's pyftpdlib on 127.0.0.1:2121 with the sample FTP user (FTPPARAMETRELERI)
# keeping the sent signatures and photos in Ftp/, the serial printers on pseudo-terminals whose
# output goes to Yazici/ (COM1 and COM2 beside the exe, the two printer ports of Norvelia.ini, and
# COM6, the serial port of the Bluetooth printer route) and a GPS receiver sending NMEA sentences on the pseudo-terminal
# /tmp/torbelix-gps. Mono's SerialPort opens a pseudo-terminal only with stubs/ptyserial
# preloaded. Without a display it runs under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build TorbeLix/TorbeLix.csproj -v q -nologo
dotnet build stubs/Server/Server.csproj -v q -nologo
bin=TorbeLix/bin/Debug
mkdir -p "$bin/Yazici" "$bin/Ftp"
trap 'kill $(jobs -p) 2>/dev/null || true' EXIT
mono stubs/Server/bin/Debug/net48/Server.exe 8741 "$bin/TorbeLix.exe" &
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -u torbelix -P torbelix -w -d "$bin/Ftp" 2>/dev/null &
for port in com1 com2; do
  socat -u PTY,link="$bin/${port^^}",raw,echo=0 OPEN:"$bin/Yazici/$port.txt",creat,append &
done
socat -u PTY,link="$bin/COM6",raw,echo=0 OPEN:"$bin/Yazici/COM6.txt",creat,append &
bash stubs/GPS/gps.sh /tmp/torbelix-gps &
# The internet, for the program's reachability check (clsIslemler.internetVarmi, before setup with a
# remote link and before an update): a proxy that answers every request with 200 OK. The program's
# own servers on 127.0.0.1 are reached directly.
internet=$(mktemp)
printf 'HTTP/1.0 200 OK\r\nContent-Length: 2\r\n\r\nOK' > "$internet"
socat TCP-LISTEN:8742,bind=127.0.0.1,fork,reuseaddr SYSTEM:"cat $internet" &
export http_proxy=http://127.0.0.1:8742 no_proxy=127.0.0.1,localhost
sleep 2
export MONO_IOMAP=all
export FONTCONFIG_FILE="$PWD/scripts/fonts.conf"
cd "$bin"
preload="LD_PRELOAD=$PWD/libptyserial.so"
if [ -n "${DISPLAY:-}" ]; then env "$preload" mono TorbeLix.exe; else xvfb-run -a env "$preload" mono TorbeLix.exe; fi
