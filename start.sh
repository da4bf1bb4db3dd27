#!/usr/bin/env bash
# Starts the program under Mono against the SQL Server stand-in (see README.md). The stand-in keeps
# the program's settings in stubs/SqlServer/ERP.db; the sample Konfiguracja.xml is put where the
# program reads it when none is there yet.
set -eu
cd "$(dirname "$0")"
dotnet build src/TORLANEX.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 14330 stubs/SqlServer/ERP.db src/GoodsExchange/SwapSettings.sql &
server=$!
trap 'kill $server' EXIT
until (: > /dev/tcp/127.0.0.1/14330) 2>/dev/null; do sleep 0.2; done

config=/usr/share/TORLANEX/Konfiguracja.xml
if [ ! -f "$config" ]; then
  mkdir -p "$(dirname "$config")"
  cp stubs/Konfiguracja.xml "$config"
fi

MONO_IOMAP=all mono src/bin/Debug/net48/TORLANEX.exe
