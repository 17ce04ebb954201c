#!/usr/bin/env bash
# Start MariaDB on 127.0.0.1 if none answers, then (re)create the database $JALBEZO_DB
# (default jalbezo), the user jalbezo/jalbezo, and load database/jalbezo.sql afresh.
set -euo pipefail
cd "$(dirname "$0")/.."
DB="${JALBEZO_DB:-jalbezo}"

if ! mysqladmin ping -h127.0.0.1 --silent >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null
    (setsid mysqld_safe --bind-address=127.0.0.1 >/dev/null 2>&1 &)
    for _ in $(seq 60); do
        mysqladmin ping -h127.0.0.1 --silent >/dev/null 2>&1 && break
        sleep 1
    done
    mysqladmin ping -h127.0.0.1 --silent >/dev/null 2>&1 || { echo "MariaDB did not start" >&2; exit 1; }
fi

# JALBEZO_KEEP=1 (the start) keeps a database that is already there.
if [ -n "${JALBEZO_KEEP:-}" ] && mysql -uroot -e "USE \`$DB\`" 2>/dev/null; then
    exit 0
fi

mysql -uroot <<SQL
DROP DATABASE IF EXISTS \`$DB\`;
CREATE DATABASE \`$DB\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'jalbezo'@'127.0.0.1' IDENTIFIED BY 'jalbezo';
CREATE USER IF NOT EXISTS 'jalbezo'@'localhost' IDENTIFIED BY 'jalbezo';
GRANT ALL ON \`$DB\`.* TO 'jalbezo'@'127.0.0.1', 'jalbezo'@'localhost';
SQL
mysql -uroot "$DB" < database/jalbezo.sql
echo "database $DB loaded"
