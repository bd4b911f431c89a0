#!/bin/bash
# Starts the site: MariaDB with the schema and seed, the build, fastcgi-mono-server4 and nginx,
# all on 127.0.0.1. Run again to restart the site; ./start.sh stop ends what it started.
set -e
cd "$(dirname "$0")"
RUN=/tmp/cdsl-run
mkdir -p $RUN
stop() {
    for p in nginx fastcgi; do
        [ -f $RUN/$p.pid ] && kill "$(cat $RUN/$p.pid)" 2>/dev/null || true
        rm -f $RUN/$p.pid
    done
}
stop
[ "$1" = stop ] && exit 0
bash db/setup.sh
dotnet build CDSL.csproj -nologo -v q
# Drafts (CDSLDoc) and logged entries (CDSLLog); the Export page writes its upload files to
# CDSLDOC, which is CDSLDoc under another case (Mono keeps file names case-sensitive).
mkdir -p web/DP/CDSL/CDSLDoc web/DP/CDSL/CDSLLog
ln -sfn CDSLDoc web/DP/CDSL/CDSLDOC
MONO_IOMAP=all nohup fastcgi-mono-server4 --applications=/:"$PWD/web" --socket=tcp:127.0.0.1:9000 \
    --loglevels=Standard > $RUN/fastcgi.log 2>&1 &
echo $! > $RUN/fastcgi.pid
nginx -c "$PWD/conf/nginx.conf" -g "user root;"
for i in $(seq 1 60); do
    curl -sf -o /dev/null http://127.0.0.1:8080/Default.aspx && break
    sleep 1
done
echo "Sign in at http://127.0.0.1:8080/Default.aspx"
