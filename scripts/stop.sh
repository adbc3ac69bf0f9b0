#!/usr/bin/env bash
# Stops what scripts/start.sh started in INSTANCE_DIR, by PID. The application is recycled
# first (touching web.config) so that Application_End runs and saves the trial counter.
#   scripts/stop.sh [INSTANCE_DIR]
set -uo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
inst=$(cd "${1:-$top/.run}" && pwd)
pid() { cat "$inst/pids/$1" 2>/dev/null; }
mono=$(pid mono)
if [ -n "$mono" ] && kill -0 "$mono" 2>/dev/null; then
  # the fastcgi server's mono process (the subshell exec'd into it)
  touch "$inst/site/web.config"
  for i in $(seq 1 100); do
    grep -q -- '-temp-aspnet-' "/proc/$mono/maps" 2>/dev/null || break; sleep 0.1
  done
  kill -TERM "$mono" 2>/dev/null
fi
for p in nginx smtp slapd; do q=$(pid $p); [ -n "$q" ] && kill -TERM "$q" 2>/dev/null; done
for p in mono nginx smtp slapd; do
  q=$(pid $p); [ -n "$q" ] || continue
  for i in $(seq 1 50); do kill -0 "$q" 2>/dev/null || break; sleep 0.1; done
  kill -KILL "$q" 2>/dev/null
  rm -f "$inst/pids/$p"
done
echo "stopped $inst"
