#!/usr/bin/env bash
# Starts EltaDor as a user would: MariaDB, the three stand-in servers on the ports that
# EltaDor.UI.Forms/App.config names (trading 9101, TSServicePort 9102, feed 9103, touch-line 9104,
# API 9105), then the program under Xvfb from its own folder (it opens files relative to it).
# Log in as DEALER1 / secret: stubs/run-data.txt gives the trading stand-in the dealer, two clients and a few scrips
# of each of the dealer's exchanges and the indices of its IndexMapping (Download Masters brings them), which the API and feed stand-ins price.
# The stand-ins stop when the program ends; their output is in /tmp/eltador-run.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build EltaDor.sln -nologo -v q -clp:ErrorsOnly
bash db/setup.sh
LOG=/tmp/eltador-run; mkdir -p $LOG
trap 'kill $(jobs -p) 2>/dev/null' EXIT
mono stubs/TradingServer/bin/Debug/TradingServer.exe 9101 -http 9102 -updates stubs/TradingServer/Updates stubs/run-data.txt >$LOG/trading.log 2>&1 &
mono stubs/FeedServer/bin/Debug/FeedServer.exe --broadcast 9103 --touchline 9104 --users DEALER1:secret --seed 1 </dev/null >$LOG/feed.log 2>&1 &
SCRIPS=$(awk -F'|' '/^\[.*ScripMaster\]$/ { x = substr($0, 2, length($0) - 13); getline; next } /^\[IndexMapping\]$/ { x = "index"; getline; next }
    /^$/ { x = "" } x == "index" { print $1 "." $2; next } x { print x "." $1 }' stubs/run-data.txt)
mono stubs/ApiServer/bin/Debug/ApiServer.exe 9105 -apikey YOUR_API_KEY -seed 1 -trading 127.0.0.1:9101 -feed 127.0.0.1:9103 \
    -service http://127.0.0.1:9102 $SCRIPS >$LOG/api.log 2>&1 &
cd EltaDor.UI.Forms/bin/Debug && MONO_IOMAP=all xvfb-run -a mono EltaDor.UI.Forms.exe
