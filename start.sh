#!/usr/bin/env bash
# Starts the site at http://127.0.0.1:$PORT/ (default 8080): fastcgi-mono-server4 behind nginx, both on 127.0.0.1.
# DREAMHOUSE_DB names the SQLite database (default src/App_Data/dreamhouse.db); a missing one is made from
# src/App_Data/schema.sql and sample.sql. Ctrl-C or TERM ends both servers.
set -eu
root=$(cd "$(dirname "$0")" && pwd)
site=$root/src
port=${PORT:-8080}
export DREAMHOUSE_DB=${DREAMHOUSE_DB:-$site/App_Data/dreamhouse.db}
mkdir -p "$site/Bin"
mcs -target:library -r:System.Web.dll -out:"$site/Bin/AjaxControlToolkit.dll" "$root"/stubs/AjaxControlToolkit/*.cs
[ -f "$DREAMHOUSE_DB" ] || cat "$site/App_Data/schema.sql" "$site/App_Data/sample.sql" | sqlite3 "$DREAMHOUSE_DB"
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
trap exit INT TERM
cat > "$run/nginx.conf" <<EOF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            index Default.aspx;
            fastcgi_pass 127.0.0.1:$((port + 1));
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
EOF
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$((port + 1)) &
nginx -c "$run/nginx.conf" &
echo "The site: http://127.0.0.1:$port/Buyer/Default.aspx"
wait
