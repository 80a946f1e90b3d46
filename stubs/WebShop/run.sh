#!/usr/bin/env bash
# Builds the web-shop stand-in, starts it in the background and waits until it listens.
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=$(sed -n 's/.*"Port": *\([0-9]*\).*/\1/p' "$here/appsettings.json")
listening() { (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; }
listening && exit 0
dotnet build "$here/WebShop.csproj" -c Release -o "$here/bin/out" -nologo -v q >/dev/null
nohup dotnet "$here/bin/out/WebShop.dll" > "$here/bin/webshop.log" 2>&1 &
for i in $(seq 1 60); do listening && exit 0; sleep 1; done
echo "WebShop stand-in did not start; see $here/bin/webshop.log" >&2; exit 1
