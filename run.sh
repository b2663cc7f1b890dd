#!/usr/bin/env bash
# Builds the site and serves it on 127.0.0.1 through nginx and fastcgi-mono-server4.
#   ./run.sh [PORT]   serves on PORT (default 8080) until Ctrl-C
#   ./run.sh test     serves on a free port, runs the tests against it, then stops
set -euo pipefail
cd "$(dirname "$0")"
site=$PWD/src/Cyvevo

dotnet build "$site/Cyvevo.csproj" -nologo -v quiet
[ -f "$site/App_Data/aspnetdb.sqlite" ] || sqlite3 "$site/App_Data/aspnetdb.sqlite" < "$site/App_Data/aspnetdb.sql"

free_port() { python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])'; }
if [ "${1:-}" = test ]; then port=$(free_port); else port=${1:-8080}; fi
fcgi=$(free_port)
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null || true; wait; rm -rf "$run"' EXIT
trap 'exit 130' INT TERM

cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/client_body;
    proxy_temp_path $run/proxy;
    fastcgi_temp_path $run/fastcgi;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$fcgi;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fcgi &
nginx -c "$run/nginx.conf" &

if [ "${1:-}" = test ]; then
    # the first request compiles the site
    for i in $(seq 60); do curl -sf -o /dev/null -m 120 "http://127.0.0.1:$port/" && break; sleep 1; done
    SITE_URL=http://127.0.0.1:$port SITE_ROOT=$site dotnet test tests/Cyvevo.Tests
else
    echo "Serving http://127.0.0.1:$port/ (Ctrl-C stops)"
    wait
fi
