#!/bin/bash
# Shared by start.sh and test.sh: builds the solution and starts or stops, on 127.0.0.1,
# what the program needs. Everything it starts keeps its files under run/.
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
RUN="$ROOT/run"
SITE="$ROOT/003_ZaldaRia/src"
export MONO_IOMAP=all

build_all() {
    flock /tmp/zaldaria-build.lock dotnet build "$ROOT/Program.sln" -nologo -v q -clp:ErrorsOnly -nodeReuse:false 9>&-
}

# One run at a time holds the ports on this machine.
lock_stack() {
    exec 9>/tmp/zaldaria-stack.lock
    flock 9
}

wait_port() { # port, seconds
    for _ in $(seq 1 $(( $2 * 5 ))); do
        (echo > /dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0
        sleep 0.2
    done
    echo "nothing answers on port $1" >&2
    return 1
}

MARIADB="mariadb --no-defaults --socket=$RUN/mariadb.sock -uroot"

# The main database: a MariaDB of this run's own on 127.0.0.1:3316 (data in run/mariadb), standing
# in for Oracle behind stubs/OracleClient. A new data folder gets the owner account ZALDARIA, the
# Oracle built-ins (stubs/OracleClient/oracle.sql) and the schema (003_ZaldaRia/db/schema.sql).
start_mariadb() {
    mkdir -p "$RUN"
    local fresh=""
    if [ ! -d "$RUN/mariadb" ]; then
        mariadb-install-db --no-defaults --datadir="$RUN/mariadb" --user=root --skip-test-db \
            --auth-root-authentication-method=normal --lower-case-table-names=1 > "$RUN/mariadb-install.log" 2>&1
        fresh=1
    fi
    mariadbd --no-defaults --datadir="$RUN/mariadb" --socket="$RUN/mariadb.sock" --port=3316 \
        --bind-address=127.0.0.1 --user=root --lower-case-table-names=1 --character-set-server=utf8mb4 \
        --collation-server=utf8mb4_turkish_ci --pid-file="$RUN/mariadb.pid" > "$RUN/mariadb.log" 2>&1 9>&- &
    wait_port 3316 60
    if [ -n "$fresh" ]; then
        $MARIADB -e "CREATE DATABASE ZALDARIA; CREATE USER ZALDARIA IDENTIFIED BY 'ZALDARIA';
                     GRANT ALL PRIVILEGES ON *.* TO ZALDARIA WITH GRANT OPTION;"
        cat "$ROOT/stubs/OracleClient/oracle.sql" "$ROOT/003_ZaldaRia/db/schema.sql" \
            | awk -f "$ROOT/scripts/oracle-load.awk" | $MARIADB ZALDARIA
    fi
}

# SMTP: Debian's aiosmtpd on 127.0.0.1:2525, keeping each mail it receives in the maildir run/mail
# (with X-MailFrom and X-RcptTo headers).
start_smtp() {
    mkdir -p "$RUN/mail/tmp" "$RUN/mail/new" "$RUN/mail/cur"
    /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$RUN/mail" \
        > "$RUN/smtp.log" 2>&1 9>&- &
    echo $! > "$RUN/smtp.pid"
    wait_port 2525 30
}

# The accounting database of 002_DisaridanMuhasebe: the TDS stand-in for SQL Server (stubs/TdsServer)
# on 127.0.0.1:14330, user muhasebe, password muhasebe. Each database a login names is a SQLite file
# in run/tds made from 002_DisaridanMuhasebe/db/schema.sql; run/tds starts empty.
start_tds() {
    mkdir -p "$RUN"
    mono "$ROOT/stubs/TdsServer/bin/Debug/net48/TdsServer.exe" 14330 "$RUN/tds" \
        "$ROOT/002_DisaridanMuhasebe/db/schema.sql" muhasebe muhasebe > "$RUN/tds.log" 2>&1 9>&- &
    echo $! > "$RUN/tds.pid"
    wait_port 14330 30
}

start_site() {
    mkdir -p "$RUN"
    cd "$ROOT" # the site's relative paths in Web.config (CollectApi.WhatsApp.Path) are from here
    fastcgi-mono-server4 /applications=/:"$SITE",/stubs:"$ROOT/stubs/Services",/lorsalin:"$ROOT/001_LorsaLin/web" /socket=tcp:127.0.0.1:9000 \
        > "$RUN/fastcgi.log" 2>&1 9>&- &
    echo $! > "$RUN/fastcgi.pid"
    sed -e "s|@RUN@|$RUN|g" -e "s|@SITE@|$SITE|g" "$ROOT/scripts/nginx.conf" > "$RUN/nginx.conf"
    nginx -c "$RUN/nginx.conf" -p "$RUN" 9>&-
    wait_port 9000 30 && wait_port 8080 30
}

stop_all() {
    [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null
    for f in "$RUN"/*.pid; do
        [ -f "$f" ] || continue
        kill "$(cat "$f")" 2>/dev/null
        local pid="$(cat "$f")"
        for _ in $(seq 1 100); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
        rm -f "$f"
    done
    return 0
}
