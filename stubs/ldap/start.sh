#!/usr/bin/env bash
# Stand-in directory server: starts Debian's slapd on 127.0.0.1:PORT (default 3389) with stubs/ldap's config, schema and entries in a new temp data dir, returns once it answers and prints that dir (stop: kill $(cat DIR/slapd.pid)).
set -eo pipefail
stubs="$(cd "$(dirname "$0")" && pwd)"
port="${1:-3389}"
data="$(mktemp -d /tmp/slapd-stub.XXXXXX)"
fail() {
    cat "$data"/*.log >&2
    [ -f "$data/slapd.pid" ] && kill "$(cat "$data/slapd.pid")"
    rm -rf "$data"
    exit 1
}
mkdir "$data/db"
sed -e "s|@STUBS@|$stubs|g" -e "s|@DATA@|$data|g" "$stubs/slapd.conf" > "$data/slapd.conf"
/usr/sbin/slapadd -q -f "$data/slapd.conf" -l "$stubs/entries.ldif" > "$data/slapadd.log" 2>&1 || fail
/usr/sbin/slapd -f "$data/slapd.conf" -h "ldap://127.0.0.1:$port/" > "$data/slapd.log" 2>&1 || { echo "slapd could not start on 127.0.0.1:$port" >&2; fail; }
for i in $(seq 50); do
    if ldapsearch -x -H "ldap://127.0.0.1:$port/" -b "dc=example,dc=test" -s base dn > /dev/null 2>&1; then
        echo "$data"
        exit 0
    fi
    sleep 0.2
done
echo "slapd did not answer on 127.0.0.1:$port" >&2
fail
