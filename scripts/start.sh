#!/usr/bin/env bash
# Builds and starts TorbeLix with its stand-ins: the server (RDA agent, SOAP service) on
# 127.0.0.1:8741, Debian's pyftpdlib on 127.0.0.1:2121 with the sample FTP user (FTPPARAMETRELERI)
# keeping the sent signatures and photos in Ftp/, and two serial printers on pseudo-terminals whose
# output goes to Yazici/.
# Without a display it runs under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build 001_TorbeLix/TorbeLix.csproj -v q -nologo
dotnet build stubs/Server/Server.csproj -v q -nologo
bin=001_TorbeLix/bin/Debug
mkdir -p "$bin/Yazici" "$bin/Ftp"
trap 'kill $(jobs -p) 2>/dev/null || true' EXIT
mono stubs/Server/bin/Debug/net48/Server.exe 8741 &
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -u torbelix -P torbelix -w -d "$bin/Ftp" 2>/dev/null &
for port in com1 com2; do
  socat PTY,link=/tmp/torbelix-$port,raw,echo=0 OPEN:"$bin/Yazici/$port.txt",creat,append &
done
sleep 2
export MONO_IOMAP=all
cd "$bin"
if [ -n "${DISPLAY:-}" ]; then mono TorbeLix.exe; else xvfb-run -a mono TorbeLix.exe; fi
