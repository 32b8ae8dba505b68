#!/bin/bash
service mariadb start >/dev/null
B=src/solbeLio/solbeLio/db_create/db_create
F='/usr/share\Sophtware\Ranking Manager\6\cache\db_create.txt'
sql() { mariadb -N -e "$1"; }
drop() { sql 'DROP DATABASE IF EXISTS dbc_test; DROP DATABASE IF EXISTS `dbc``tick`'; }
run() { $B/bin/Debug/net10.0/db_create "$1" 'Server=127.0.0.1;User Id=dbc;Password=dbc'; }
ok() { if [ $? = 0 ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1"; fi; }
sql "CREATE USER IF NOT EXISTS dbc IDENTIFIED BY 'dbc'; GRANT ALL ON *.* TO dbc"
dotnet build -v q --nologo $B || exit 1
drop; rm -f "$F"; p=0 f=0

run dbc_test && run 'dbc`tick' && sql 'SHOW DATABASES' | grep -Fxq dbc_test &&
  sql 'SHOW DATABASES' | grep -Fxq 'dbc`tick'
ok "job 1: create databases"

run dbc_test; [ $? = 1 ] && grep -q 'database exists' "$F"
ok "job 2: report failure"

drop
echo "$p passed, $f failed"
[ $f = 0 ]
