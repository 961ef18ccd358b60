#!/bin/bash
# Builds, starts, stops and tests the web application (App.Silverlight.Server/src)
# behind nginx and fastcgi-mono-server4 on 127.0.0.1.
#   ./run.sh build | start | stop | test
# The port is the one of AppServerUrl in the web root's Web.config; FASTCGI_PORT (default port + 1) is mono's.
set -e -o pipefail
cd "$(dirname "$0")"
ROOT=$PWD
WEB=$ROOT/App.Silverlight.Server/src
RUN=$ROOT/.run
PORT=$(sed -n 's|.*key="AppServerUrl" value="http://127.0.0.1:\([0-9]*\)/.*|\1|p' "$WEB/Web.config")
FASTCGI_PORT=${FASTCGI_PORT:-$((PORT + 1))}
XUNIT=$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe

build() {
    dotnet build "$ROOT/App.slnx" -nologo -v q
}

start() {
    mkdir -p "$RUN/nginx"
    if [ ! -f "$WEB/App_Data/App.db" ]; then
        sqlite3 "$WEB/App_Data/App.db" < "$WEB/App_Data/Schema.sql"
    fi
    cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { }
http {
    access_log $RUN/nginx-access.log;
    client_body_temp_path $RUN/nginx/body;
    fastcgi_temp_path $RUN/nginx/fastcgi;
    proxy_temp_path $RUN/nginx/proxy;
    uwsgi_temp_path $RUN/nginx/uwsgi;
    scgi_temp_path $RUN/nginx/scgi;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:$PORT;
        root $WEB;
        location / {
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_read_timeout 600;
        }
    }
}
CONF
    setsid fastcgi-mono-server4 /applications=/:"$WEB" /socket=tcp:127.0.0.1:$FASTCGI_PORT \
        > "$RUN/fastcgi.log" 2>&1 < /dev/null &
    echo $! > "$RUN/fastcgi.pid"
    nginx -c "$RUN/nginx.conf" -p "$RUN"
    for i in $(seq 1 60); do
        if curl -sf -o /dev/null "http://127.0.0.1:$PORT/Login.aspx"; then
            echo "started on http://127.0.0.1:$PORT/"
            return 0
        fi
        sleep 1
    done
    echo "the application did not answer on port $PORT" >&2
    return 1
}

stop() {
    [ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -p "$RUN" -s stop 2>/dev/null || true
    [ -f "$RUN/fastcgi.pid" ] && kill -- -"$(cat "$RUN/fastcgi.pid")" 2>/dev/null || kill "$(cat "$RUN/fastcgi.pid" 2>/dev/null)" 2>/dev/null || true
    rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid"
}

tests() {
    mkdir -p "$RUN"
    exec 9> "$RUN/test.lock"
    flock 9
    build
    stop
    start
    local rc=0
    (cd "$ROOT/Tests/bin" && mono "$XUNIT" Tests.dll | tee "$RUN/tests.log") || rc=$?
    sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' "$RUN/tests.log" |
        awk '{ print $1 - $2 - $3 " passed, " $2 + $3 " failed" }'
    stop
    return $rc
}

case "$1" in
    build) build ;;
    start) build; start ;;
    stop) stop ;;
    test) tests ;;
    *) echo "usage: $0 build|start|stop|test" >&2; exit 2 ;;
esac
