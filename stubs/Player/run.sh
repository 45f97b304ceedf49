#!/bin/bash
# Launcher for the player (stand-in for starting the game on a phone): starts the server stand-in,
# then the player with http_proxy pointing at it (so ConstantData.SITE's host reaches it) and
# GAME_DATA_DIR naming the PlayerPrefs folder; commands come from standard input.
# Usage: stubs/Player/run.sh DATA_DIR [PORT] < commands.txt   (build first: dotnet build tests/Tests.csproj)
set -e
if [ -z "$1" ]; then
    echo "usage: $0 DATA_DIR [PORT] < commands" >&2
    exit 2
fi
here=$(cd "$(dirname "$0")" && pwd)
data=$1
port=${2:-8765}
mkdir -p "$data"

mono "$here/../Server/bin/Debug/Server.exe" "$port" > /dev/null &
server=$!
trap 'kill $server 2>/dev/null' EXIT INT TERM
# Wait until the stand-in listens.
i=0
while ! (echo > /dev/tcp/127.0.0.1/$port) 2>/dev/null && [ $i -lt 100 ]; do
    sleep 0.1
    i=$((i + 1))
done

http_proxy=http://127.0.0.1:$port GAME_DATA_DIR=$data mono "$here/bin/Debug/Player.exe"
