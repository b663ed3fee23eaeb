#!/usr/bin/env bash
# Stand-in for a roller's on-board unit, posting its position every second: stubs/roller.sh http://127.0.0.1:5000 R-01 [count]
set -eu
url=$1 device=$2 count=${3:-30}
for ((i = 0; i < count; i++)); do
    x=$((i * 5 % 100)) y=$((i * 5 / 100 * 3))
    curl -sSf -H 'Content-Type: application/json' "$url/api/subgrade/subgrade-record-data" \
        -d "{\"deviceNo\":\"$device\",\"recordTime\":\"$(date +%FT%T)\",\"x\":$x,\"y\":$y}" > /dev/null
    sleep 1
done
