#!/usr/bin/env bash
# Starts the directory stand-in for the directory mode (UseADExtensions): Debian's slapd on
# 127.0.0.1:PORT with the configuration template and entries of stubs/ldap/, its data made anew
# in DIR on each start. scripts/start.sh calls it with DIR = INSTANCE_DIR/ldap; the PID goes to
# INSTANCE_DIR/pids/slapd, where scripts/stop.sh finds it.
#   scripts/ldap.sh DIR PORT
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
dir=$(mkdir -p "$1" && cd "$1" && pwd); port=$2; url="ldap://127.0.0.1:$port/"
rm -rf "$dir/data"; mkdir -p "$dir/data" "$dir/../pids"
sed -e "s#@STUBS@#$top/stubs/ldap#g; s#@DIR@#$dir#g" "$top/stubs/ldap/slapd.conf.in" > "$dir/slapd.conf"
slapd -f "$dir/slapd.conf" -h "$url"
for i in $(seq 1 100); do [ -s "$dir/slapd.pid" ] && break; sleep 0.1; done
cp "$dir/slapd.pid" "$dir/../pids/slapd"
for i in $(seq 1 100); do ldapsearch -x -H "$url" -b "" -s base > /dev/null 2>&1 && break; sleep 0.1; done
ldapadd -x -H "$url" -D "cn=admin,dc=example,dc=com" -w admin -f "$top/stubs/ldap/entries.ldif" > "$dir/ldapadd.log"
