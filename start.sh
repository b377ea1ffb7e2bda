#!/usr/bin/env bash
# Serves the site in src/ (or in SITE) at http://127.0.0.1:$PORT/, 8080 by default:
# fastcgi-mono-server4 on the next port, nginx in front of it. Stops both on exit.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
SITE=$(cd "${SITE:-src}" && pwd)
RUN=${RUN:-run}
mkdir -p "$RUN/logs" "$RUN/temp"
sed -e "s/@PORT@/$PORT/" -e "s/@FCGI_PORT@/$((PORT + 1))/" nginx.conf > "$RUN/nginx.conf"
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
trap exit INT TERM
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$((PORT + 1)) &
nginx -p "$RUN" -c nginx.conf -g 'daemon off;' &
wait -n
