#!/bin/sh
# Builds the site and serves it at http://127.0.0.1:$PORT/ (default 8080) through
# fastcgi-mono-server4 behind nginx, both on 127.0.0.1, until it is stopped (Ctrl+C). Its database:
# MariaDB on 127.0.0.1:$MARIADB_PORT (default 13306), data and temporary tables in a temporary
# folder, table names ignoring case as SQL Server's do, with the database LMS loaded from
# 012_TALRENIXLMSDataAccess/Database/*.sql (Seed.sql last), and the SQL Server stand-in
# (stubs/SqlServer) on 127.0.0.1:1433 in front of it; the academic-affairs database (the one that
# Web.config's Oracle_Conn names) loaded in Oracle mode from stubs/Oracle/Oracle.sql, then
# 012_TALRENIXLMSDataAccess/Database/Oracle/*.sql (Oracle.sql first, Seed.sql last), which the
# FastCGI server reaches through the stand-in of Oracle's client library (stubs/Oracle, built here
# as libclntsh.so); the item bank's and the training forum's web services (stubs/ItemDB,
# stubs/CyriFen, each with its database of the same name loaded from its SQL) at
# http://127.0.0.1:8090/, where Web.config points; and the data export's task runner
# (stubs/JobTask), which writes the files of the export tasks into the web root's Upload/JobTask;
# all stop with the start. The homework files that the code keeps in the deployment's attachment
# share, /mnt/lms/attachment/Lms, are the web root's Lms, where the site hands them out: the share
# is a link to that folder (files that it held before join the folder).
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
MARIADB_PORT=${MARIADB_PORT:-13306}
WEBROOT="$(pwd)/002_TALRENIX/web"

if ! command -v mono >/dev/null || ! command -v fastcgi-mono-server4 >/dev/null || ! [ -x /usr/sbin/nginx ] || ! [ -x /usr/sbin/mariadbd ] \
   || ! command -v gcc >/dev/null || ! command -v mariadb_config >/dev/null; then
    apt-get update && apt-get install -y mono-devel mono-fastcgi-server4 nginx-light mariadb-server gcc libmariadb-dev
fi
dotnet build TALRENIX.sln -nologo -v:q
mkdir -p /mnt/lms/attachment
if [ -d /mnt/lms/attachment/Lms ] && [ ! -L /mnt/lms/attachment/Lms ]; then
    cp -a /mnt/lms/attachment/Lms/. "$WEBROOT/Lms/" && rm -rf /mnt/lms/attachment/Lms
fi
ln -sfn "$WEBROOT/Lms" /mnt/lms/attachment/Lms
mkdir -p stubs/Oracle/bin
gcc -shared -fPIC -O2 -fvisibility=hidden -o stubs/Oracle/bin/libclntsh.so stubs/Oracle/oci.c stubs/Oracle/sql.c $(mariadb_config --cflags --libs)

RUN=$(mktemp -d)
trap 'kill $FCGI $JOBTASK $SQLSERVER $DB 2>/dev/null; wait $DB 2>/dev/null; rm -rf "$RUN"' EXIT
trap 'exit 1' INT TERM

mariadb-install-db --no-defaults --user=root --datadir="$RUN/db" --tmpdir="$RUN" --auth-root-authentication-method=normal \
    --skip-test-db --lower-case-table-names=1 > "$RUN/install.log" 2>&1 || { cat "$RUN/install.log" >&2; exit 1; }
/usr/sbin/mariadbd --no-defaults --user=root --datadir="$RUN/db" --tmpdir="$RUN" --bind-address=127.0.0.1 --port=$MARIADB_PORT \
    --socket="$RUN/mariadb.sock" --pid-file="$RUN/mariadb.pid" --log-error="$RUN/mariadb.log" --skip-log-bin \
    --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci >> "$RUN/mariadb.log" 2>&1 &
DB=$!
SQL="mariadb --no-defaults --socket=$RUN/mariadb.sock -uroot --default-character-set=utf8mb4"
until $SQL -e 'SELECT 1' >/dev/null 2>&1; do
    kill -0 $DB 2>/dev/null || { cat "$RUN/mariadb.log" >&2; exit 1; }
    sleep 0.2
done
$SQL -e 'CREATE DATABASE LMS CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci'
for FILE in $(LC_ALL=C ls 012_TALRENIXLMSDataAccess/Database/*.sql 2>/dev/null | grep -v '/Seed\.sql$') \
            $(ls 012_TALRENIXLMSDataAccess/Database/Seed.sql 2>/dev/null); do
    $SQL LMS < "$FILE" || { echo "start.sh: $FILE did not load" >&2; exit 1; }
done
ORACLE_DB=$(sed -n 's|.*name="Oracle_Conn" connectionString="Data Source=[^/";]*/\([^";]*\).*|\1|p' "$WEBROOT/Web.config")
$SQL -e "CREATE DATABASE $ORACLE_DB CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci"
for FILE in stubs/Oracle/Oracle.sql 012_TALRENIXLMSDataAccess/Database/Oracle/Oracle.sql \
            $(LC_ALL=C ls 012_TALRENIXLMSDataAccess/Database/Oracle/*.sql | grep -v '/Oracle\.sql$\|/Seed\.sql$') \
            012_TALRENIXLMSDataAccess/Database/Oracle/Seed.sql; do
    $SQL --init-command="SET sql_mode=ORACLE" $ORACLE_DB < "$FILE" || { echo "start.sh: $FILE did not load" >&2; exit 1; }
done
for SERVICE in ItemDB CyriFen; do
    $SQL -e "CREATE DATABASE $SERVICE CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci"
    $SQL $SERVICE < stubs/$SERVICE/$SERVICE.sql || { echo "start.sh: stubs/$SERVICE/$SERVICE.sql did not load" >&2; exit 1; }
done

MARIADB_PORT=$MARIADB_PORT mono stubs/SqlServer/bin/Debug/SqlServer.exe > "$RUN/sqlserver.out" &
SQLSERVER=$!
until grep -q listening "$RUN/sqlserver.out" 2>/dev/null; do
    kill -0 $SQLSERVER 2>/dev/null || exit 1
    sleep 0.2
done
mono stubs/JobTask/bin/Debug/JobTask.exe "Data Source=127.0.0.1;Initial Catalog=LMS;User ID=lms;Password=lms" "$WEBROOT/Upload/JobTask" > "$RUN/jobtask.out" 2>&1 &
JOBTASK=$!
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
    server {
        listen 127.0.0.1:8090;
        root $(pwd)/stubs;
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
MARIADB_PORT=$MARIADB_PORT LD_LIBRARY_PATH="$(pwd)/stubs/Oracle/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" \
    fastcgi-mono-server4 --applications=/:"$WEBROOT",/ItemDB:"$(pwd)/stubs/ItemDB",/CyriFen:"$(pwd)/stubs/CyriFen" --socket=tcp:127.0.0.1:$FASTCGI_PORT &
FCGI=$!
echo "serving http://127.0.0.1:$PORT/"
/usr/sbin/nginx -c "$RUN/nginx.conf"
