#!/usr/bin/env bash
# Builds nothing: serves the built site (site/, with site/bin from `dotnet build`) on 127.0.0.1
# from an instance folder, with the SMTP sink and the stand-in server's data prepared from the seed.
#   scripts/start.sh [INSTANCE_DIR] [Key=Value ...]
# Key=Value pairs override appSettings of the instance's web.config (AD=1 uses web.AD.config).
# Ports come from HTTP_PORT (8080), FCGI_PORT (9000), SMTP_PORT (2525), LDAP_PORT (3890).
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
inst=$(mkdir -p "${1:-$top/.run}" && cd "${1:-$top/.run}" && pwd); shift || true
HTTP_PORT=${HTTP_PORT:-8080}; FCGI_PORT=${FCGI_PORT:-9000}; SMTP_PORT=${SMTP_PORT:-2525}; LDAP_PORT=${LDAP_PORT:-3890}
site="$inst/site"
mkdir -p "$site" "$inst/mail/tmp" "$inst/mail/new" "$inst/mail/cur" "$inst/nginx" "$inst/pids"
# the site's files (markup, config, bin); the instance's own data (App_Data, temp) stays
cp -r "$top/site/." "$site/"
[ -d "$site/App_Data/server" ] || { mkdir -p "$site/App_Data"; cp -r "$top/stubs/seed" "$site/App_Data/server"; }
/usr/bin/python3 "$top/scripts/webconfig.py" "$site" "$SMTP_PORT" "$LDAP_PORT" "$@"

# SMTP sink: every message becomes a Maildir file under $inst/mail
/usr/bin/python3 -m aiosmtpd -n -l "127.0.0.1:$SMTP_PORT" -c aiosmtpd.handlers.Mailbox "$inst/mail" \
  > "$inst/smtp.log" 2>&1 & echo $! > "$inst/pids/smtp"

# the directory stand-in, for the directory mode
if grep -q 'key="UseADExtensions" value="true"' "$site/web.config"; then
  "$top/scripts/ldap.sh" "$inst/ldap" "$LDAP_PORT"
fi

# the application: fastcgi-mono-server4 in the site folder, nginx in front
(cd "$site" && MONO_IOMAP=all exec fastcgi-mono-server4 /applications=/:"$site" \
  /socket=tcp:127.0.0.1:"$FCGI_PORT" > "$inst/fastcgi.log" 2>&1) & echo $! > "$inst/pids/mono"
sed -e "s#@SITE@#$site#g; s#@RUN@#$inst/nginx#g; s#@HTTP_PORT@#$HTTP_PORT#g; s#@FCGI_PORT@#$FCGI_PORT#g" \
  "$top/scripts/nginx.conf" > "$inst/nginx/nginx.conf"
nginx -c "$inst/nginx/nginx.conf" -p "$inst/nginx/"
for i in $(seq 1 100); do [ -s "$inst/nginx/nginx.pid" ] && break; sleep 0.1; done
cp "$inst/nginx/nginx.pid" "$inst/pids/nginx"
# wait until the application answers (401: the directory mode's sign-in asks for a user)
for i in $(seq 1 120); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$HTTP_PORT/help.aspx" || true)
  case "$code" in 200|401) break;; esac; sleep 0.5
done
echo "serving http://127.0.0.1:$HTTP_PORT/ from $site (mail in $inst/mail)"
