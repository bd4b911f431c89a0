#!/bin/bash
# Starts MariaDB (the SQL Server stand-in) on 127.0.0.1 and (re)loads the cdsl database from
# db/schema.sql and db/seed.sql. Safe to run again: the database is dropped and recreated.
set -e
cd "$(dirname "$0")"

if ! command -v mariadbd >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi

# SQL Server habits the given SQL relies on.
cat > /etc/mysql/mariadb.conf.d/60-cdsl.cnf <<'CNF'
[mysqld]
bind-address           = 127.0.0.1
lower_case_table_names = 1
character-set-server   = utf8mb4
collation-server       = utf8mb4_general_ci
sql_mode               = STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION,NO_BACKSLASH_ESCAPES
CNF

# A server started before the settings above is stopped and started again.
if mariadb-admin ping >/dev/null 2>&1 &&
   [ "$(mariadb -N -e 'select @@lower_case_table_names')" != 1 ]; then
    mariadb-admin shutdown
fi

if ! mariadb-admin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld
    chown mysql:mysql /run/mysqld
    [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql --datadir=/var/lib/mysql >/dev/null
    setsid mariadbd --user=mysql >/var/log/mariadb-cdsl.log 2>&1 < /dev/null &
    for i in $(seq 60); do
        mariadb-admin ping >/dev/null 2>&1 && break
        sleep 1
    done
    mariadb-admin ping >/dev/null
fi

mariadb <<'SQL'
DROP DATABASE IF EXISTS cdsl;
CREATE DATABASE cdsl CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'cdsl'@'127.0.0.1' IDENTIFIED BY 'cdsl';
CREATE USER IF NOT EXISTS 'cdsl'@'localhost' IDENTIFIED BY 'cdsl';
GRANT ALL ON cdsl.* TO 'cdsl'@'127.0.0.1';
GRANT ALL ON cdsl.* TO 'cdsl'@'localhost';
SQL
mariadb cdsl < schema.sql
mariadb cdsl < seed.sql
echo "MariaDB ready: database cdsl loaded"
