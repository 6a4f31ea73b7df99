#!/usr/bin/env bash
# Starts the site on http://127.0.0.1:$SITE_PORT/Default.aspx (8080 unless set): the Google Analytics
# stand-in stubs/AnalyticsServer on the port Web.config names, fastcgi-mono-server4 on $FASTCGI_PORT
# (9000 unless set) and nginx, all on 127.0.0.1. Builds first if needed; Ctrl-C stops them all.
set -eu
cd "$(dirname "$0")"
SITE_PORT=${SITE_PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
SERVER=stubs/AnalyticsServer/bin/Debug/net48/AnalyticsServer.exe
[ -f WWW/src/bin/WWW.dll ] && [ -f $SERVER ] || dotnet build GoogleAnalytics.slnx
RUN=$(mktemp -d)
PIDS=
trap 'kill $PIDS 2>/dev/null; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
STUB_PORT=$(sed -n 's|.*"Google.Analytics.Login" value="http://127.0.0.1:\([0-9]*\)/.*|\1|p' WWW/src/Web.config)
mono $SERVER "$STUB_PORT" &
PIDS="$PIDS $!"
fastcgi-mono-server4 /applications=/:"$PWD/WWW/src" /socket=tcp:127.0.0.1:$FASTCGI_PORT &
PIDS="$PIDS $!"
sed -e "s|@SITE_PORT@|$SITE_PORT|; s|@FASTCGI_PORT@|$FASTCGI_PORT|; s|@ROOT@|$PWD/WWW/src|; s|@RUN@|$RUN|g" \
    nginx.conf > "$RUN/nginx.conf"
nginx -c "$RUN/nginx.conf" &
PIDS="$PIDS $!"
echo "Site: http://127.0.0.1:$SITE_PORT/Default.aspx (Ctrl-C stops it)"
wait
