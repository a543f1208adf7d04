#!/usr/bin/env bash
# Starts Inwentaryzacja from its output folder under Xvfb, with PostgreSQL on 127.0.0.1:54329 (Dane/config.xml).
# A cluster is created and started in ~/.inwentaryzacja/pg when nothing answers there; the program creates its database.
# Arguments go to the program: -update (update check only) or wypozyczenia (loans only).
set -euo pipefail
cd "$(dirname "$0")"
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
if ! "$PGBIN/pg_isready" -q -h 127.0.0.1 -p 54329; then
	PGDIR="$HOME/.inwentaryzacja/pg"
	RUN=""
	[ "$(id -u)" = 0 ] && RUN="su postgres -c"
	mkdir -p "$PGDIR"
	[ -n "$RUN" ] && chown postgres "$PGDIR" && chmod o+x "$HOME" "$HOME/.inwentaryzacja"
	[ -f "$PGDIR/data/PG_VERSION" ] || ${RUN:-eval} "$PGBIN/initdb -D $PGDIR/data -U postgres --auth=trust -E UTF8" >/dev/null
	${RUN:-eval} "$PGBIN/pg_ctl -D $PGDIR/data -o '-p 54329 -k $PGDIR -c listen_addresses=127.0.0.1' -l $PGDIR/log -w start"
fi
cd Inwentaryzacja/bin/Debug/net20
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono Inwentaryzacja.exe "$@"
