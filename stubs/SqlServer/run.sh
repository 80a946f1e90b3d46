#!/usr/bin/env bash
# Builds the SQL Server stand-in, starts it in the background and waits until it listens.
set -e
cd "$(dirname "$0")"
port=$(grep -o '"Port": *[0-9]*' appsettings.json | grep -o '[0-9]*$')
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if listening; then echo "SQL Server stand-in already listens on 127.0.0.1:$port"; exit 0; fi
dotnet build -c Release -nologo -v q ./SqlServer.csproj >/dev/null
mkdir -p data
nohup dotnet bin/Release/net10.0/SqlServerStandIn.dll appsettings.json >> data/server.log 2>&1 &
for _ in $(seq 1 120); do
  if listening; then echo "SQL Server stand-in listens on 127.0.0.1:$port (log: stubs/SqlServer/data/server.log)"; exit 0; fi
  sleep 0.5
done
echo "SQL Server stand-in did not start; see stubs/SqlServer/data/server.log" >&2
exit 1
