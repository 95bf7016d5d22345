#!/usr/bin/env bash
# site.sh install|build|start|stop|test: the Membros site on this machine
# (MariaDB on 127.0.0.1:3307, fastcgi-mono-server4 on 127.0.0.1:9000, nginx on 127.0.0.1:8080).
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
DATA=$ROOT/.data
WEB=$ROOT/src

install() {
	if ! command -v fastcgi-mono-server4 >/dev/null || ! command -v mariadbd >/dev/null || ! command -v nginx >/dev/null; then
		apt-get update -qq
		DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel mono-fastcgi-server4 nginx-light mariadb-server >/dev/null
	fi
	[ -f "$WEB/node_modules/sweetalert/dist/sweetalert.min.js" ] || npm install --no-save --no-audit --no-fund --prefix "$WEB" sweetalert@2.1.2 >/dev/null
}

build() {
	dotnet build "$WEB/Membros.csproj" -nologo -v q
}

start() {
	mkdir -p "$DATA"
	if [ ! -d "$DATA/db" ]; then
		mariadb-install-db --no-defaults --datadir="$DATA/db" --auth-root-authentication-method=normal --user=root >/dev/null
	fi
	mariadbd --no-defaults --datadir="$DATA/db" --port=3307 --bind-address=127.0.0.1 --socket="$DATA/db.sock" --user=root >"$DATA/mariadb.log" 2>&1 &
	echo $! >"$DATA/mariadb.pid"
	for i in $(seq 60); do mariadb --no-defaults -S "$DATA/db.sock" -uroot -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 1; done
	mariadb --no-defaults -S "$DATA/db.sock" -uroot <"$ROOT/db/galvorix.sql"
	fastcgi-mono-server4 /applications=/:"$WEB" /socket=tcp:127.0.0.1:9000 >"$DATA/mono.log" 2>&1 &
	echo $! >"$DATA/mono.pid"
	cat >"$DATA/nginx.conf" <<CONF
pid $DATA/nginx.pid;
error_log $DATA/nginx.log;
events {}
http {
	access_log off;
	client_max_body_size 10m;
	server {
		listen 127.0.0.1:8080;
		root $WEB;
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_pass 127.0.0.1:9000;
		}
	}
}
CONF
	nginx -c "$DATA/nginx.conf" -p "$DATA"
	for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/Inicio.html && break; sleep 1; done
	echo "Membros: http://127.0.0.1:8080/Inicio.html"
}

stop() {
	[ -f "$DATA/nginx.pid" ] && nginx -c "$DATA/nginx.conf" -p "$DATA" -s stop 2>/dev/null || true
	for p in mono mariadb; do
		[ -f "$DATA/$p.pid" ] && kill "$(cat "$DATA/$p.pid")" 2>/dev/null || true
		rm -f "$DATA/$p.pid"
	done
	sleep 2
}

case "${1:-}" in
	install) install ;;
	build) build ;;
	start) install; build; stop; start ;;
	stop) stop ;;
	test)
		install; build; stop; start
		trap stop EXIT
		dotnet test "$ROOT/tests/Membros.Tests" -nologo
		;;
	*) echo "usage: $0 install|build|start|stop|test" >&2; exit 2 ;;
esac
