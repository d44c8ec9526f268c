#!/bin/bash
# Serves src/Populate.aspx with fastcgi-mono-server4 behind nginx.
# Usage: serve.sh [PORT] [-- CMD ARGS]  (PORT defaults to $POPULATE_PORT or 8083;
# with CMD, runs it while serving, then stops both and returns its exit code)
dir=$(cd "$(dirname "$0")" && pwd)
port=${POPULATE_PORT:-8083}
[[ $# -gt 0 && $1 != -- ]] && { port=$1; shift; }
[[ ${1:-} == -- ]] && shift
tmp=$(mktemp -d) pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait; rm -rf "$tmp"' EXIT
trap 'exit 143' INT TERM
sed "s|@PORT@|$port|g;s|@FCGI@|$((port+1))|g;s|@ROOT@|$dir/src|g;s|@TMP@|$tmp|g" \
  "$dir/nginx.conf" >"$tmp/nginx.conf"
fastcgi-mono-server4 --applications=/:"$dir/src" --socket=tcp:127.0.0.1:$((port+1)) & pids+=($!)
nginx -p "$tmp" -e "$tmp/error.log" -c "$tmp/nginx.conf" & pids+=($!)
url=http://127.0.0.1:$port/Populate.aspx
for _ in $(seq 120); do curl -sfo /dev/null "$url" && break; sleep 1; done
echo "$url"
[[ $# -eq 0 ]] && { wait; exit; }
"$@" <&0 & wait $!
