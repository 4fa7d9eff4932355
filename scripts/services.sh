#!/bin/bash
# Shared by start.sh and test.sh: builds the solution and starts or stops, on 127.0.0.1,
# what the program needs. Everything it starts keeps its files under run/.
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
RUN="$ROOT/run"
SITE="$ROOT/003_ZaldaRia/src"
export MONO_IOMAP=all

build_all() {
    flock /tmp/zaldaria-build.lock dotnet build "$ROOT/Program.sln" -nologo -v q -clp:ErrorsOnly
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

start_site() {
    mkdir -p "$RUN"
    fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:9000 \
        > "$RUN/fastcgi.log" 2>&1 &
    echo $! > "$RUN/fastcgi.pid"
    sed -e "s|@RUN@|$RUN|g" -e "s|@SITE@|$SITE|g" "$ROOT/scripts/nginx.conf" > "$RUN/nginx.conf"
    nginx -c "$RUN/nginx.conf" -p "$RUN"
    wait_port 9000 30 && wait_port 8080 30
}

stop_all() {
    [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null
    for f in "$RUN"/*.pid; do
        [ -f "$f" ] || continue
        kill "$(cat "$f")" 2>/dev/null
        rm -f "$f"
    done
    return 0
}
