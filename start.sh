#!/bin/sh
# Builds the site and serves it at http://127.0.0.1:$PORT/ (default 8080) through
# fastcgi-mono-server4 behind nginx, both on 127.0.0.1, until it is stopped (Ctrl+C).
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
WEBROOT="$(pwd)/002_TALRENIX/web"

if ! command -v mono >/dev/null || ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null && ! [ -x /usr/sbin/nginx ]; then
    apt-get update && apt-get install -y mono-devel mono-fastcgi-server4 nginx-light
fi
dotnet build TALRENIX.sln -nologo -v:q

RUN=$(mktemp -d)
cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events { worker_connections 256; }
http {
    access_log off;
    client_body_temp_path $RUN;
    fastcgi_temp_path $RUN;
    proxy_temp_path $RUN;
    uwsgi_temp_path $RUN;
    scgi_temp_path $RUN;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:$PORT;
        root $WEBROOT;
        location = / { rewrite ^ /Login.aspx last; }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
        }
    }
}
CONF

export MONO_IOMAP=all
fastcgi-mono-server4 --applications=/:"$WEBROOT" --socket=tcp:127.0.0.1:$FASTCGI_PORT &
FCGI=$!
trap 'kill $FCGI 2>/dev/null; rm -rf "$RUN"' EXIT INT TERM
echo "serving http://127.0.0.1:$PORT/"
/usr/sbin/nginx -c "$RUN/nginx.conf"
