#!/bin/bash
# Sets up LorveNia's PostgreSQL database on this machine; run as root after the packages are
# installed (postgresql-15, unixodbc, odbc-postgresql). Idempotent. Writes /etc/odbc.ini (data
# source DEFAULT) and the connection that FrmMain reads from the registry (Mono keeps HKCU in
# ~/.mono/registry) for the user who runs the program: LORVENIA_USER, else SUDO_USER, else root.
set -e
here=$(cd "$(dirname "$0")" && pwd)
db=lorvenia; pw=lorvenia; port=5432
user=${LORVENIA_USER:-${SUDO_USER:-root}}; home=$(getent passwd "$user" | cut -d: -f6)

pg_lsclusters -h | grep -q '^15 *main .*online' || pg_ctlcluster 15 main start
psql_pg() { su postgres -c "psql -v ON_ERROR_STOP=1 -qtA $*"; }
[ "$(psql_pg "-c \"SELECT 1 FROM pg_roles WHERE rolname='$db'\"")" = 1 ] || psql_pg "-c \"CREATE ROLE $db LOGIN PASSWORD '$pw'\""
[ "$(psql_pg "-c \"SELECT 1 FROM pg_database WHERE datname='$db'\"")" = 1 ] || psql_pg "-c \"CREATE DATABASE $db OWNER $db\""
PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=$pw psql -v ON_ERROR_STOP=1 -q -h localhost -p $port -U $db -d $db -f "$here/schema.sql"

# ConnectionStringStd case 4 reaches the database as DSN=DEFAULT through Debian's psqlodbcw.so.
cat > /etc/odbc.ini <<INI
[DEFAULT]
Driver=$(dpkg -L odbc-postgresql | grep '/psqlodbcw\.so$' | head -1)
Servername=localhost
Port=$port
Database=$db
Username=$db
INI

# HKCU\Software\Agape\MYSQL\Connection\ (pszApplication "MYSQL", pszDatabase ""): jbz reads it.
# ServerName is 127.0.0.1, this machine: ConnectionExists probes the internet for "localhost".
# Password as FrmMain.EncryptString writes it: TripleDES-ECB, key MD5(pszPass), base64.
k=$(printf '%s' '<password>' | md5sum | cut -c1-32)
enc=$(printf '%s' "$pw" | openssl enc -des-ede3 -K "$k${k:0:16}" -nosalt -base64)
reg=$home/.mono/registry/CurrentUser/software/agape/mysql/connection
mkdir -p "$reg"
cat > "$reg/values.xml" <<XML
<values>
<value name="" type="int">7</value>
<value name="ServerName" type="string">127.0.0.1</value>
<value name="Port" type="string">$port</value>
<value name="DatabaseNameDSNFile" type="string">$db</value>
<value name="UserId" type="string">$db</value>
<value name="Password" type="string">$enc</value>
<value name="Database" type="string">4</value>
<value name="Trusted Connection" type="string">No</value>
</values>
XML
chown -R "$user" "$home/.mono"
echo "LorveNia database ready: $db on localhost:$port, DSN DEFAULT, registry of $user"
