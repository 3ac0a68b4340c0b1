#!/usr/bin/env bash
# Starts MariaDB on loopback (if it is not up) and creates the database $1 (default welvivo)
# with the user welvivo/welvivo and the schema of MiriRel.MySqlDAL/schema.sql.
set -euo pipefail
db=${1:-welvivo}
here=$(cd "$(dirname "$0")/.." && pwd)
if ! mysqladmin -uroot ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null || true
  (mysqld_safe --bind-address=127.0.0.1 >/tmp/mysqld.log 2>&1 &)
  for i in $(seq 1 60); do mysqladmin -uroot ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -uroot <<SQL
CREATE DATABASE IF NOT EXISTS \`$db\` DEFAULT CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'welvivo'@'127.0.0.1' IDENTIFIED BY 'welvivo';
CREATE USER IF NOT EXISTS 'welvivo'@'localhost' IDENTIFIED BY 'welvivo';
GRANT ALL ON \`$db\`.* TO 'welvivo'@'127.0.0.1';
GRANT ALL ON \`$db\`.* TO 'welvivo'@'localhost';
SQL
mysql -uroot "$db" < "$here/MiriRel.MySqlDAL/schema.sql"
