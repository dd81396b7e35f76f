#!/usr/bin/env bash
# Démarre ce dont le programme a besoin sur cette machine (en root) : MariaDB avec un sql_mode non
# strict et la base chargée, puis le remplaçant SMTP de stubs/smtp sur 127.0.0.1:587.
# Usage : services.sh [BASE]   (BASE : gcmp par défaut ; une autre base, ex. gcmp_test, est rechargée à neuf)
set -euo pipefail
ici=$(cd "$(dirname "$0")" && pwd)
base=${1:-gcmp}

# MariaDB : le code écrit '' dans des colonnes numériques, le serveur ne doit pas être strict.
if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start </dev/null >/dev/null 2>&1
fi
mysql -e "SET GLOBAL sql_mode = 'NO_ENGINE_SUBSTITUTION'"
for hote in localhost 127.0.0.1; do
    mysql -e "CREATE USER IF NOT EXISTS 'gcmp'@'$hote' IDENTIFIED BY 'gcmp'; GRANT ALL ON \`gcmp%\`.* TO 'gcmp'@'$hote'"
done
if [ "$base" != gcmp ]; then
    mysql -e "DROP DATABASE IF EXISTS \`$base\`"
fi
if ! mysql -e "USE \`$base\`" 2>/dev/null; then
    mysql -e "CREATE DATABASE \`$base\` CHARACTER SET utf8mb4"
    mysql "$base" < "$ici/src/GestionCentreMontagePneus.sql"
fi

# Le nom du serveur SMTP du code pointe sur cette machine.
grep -q 'smtp\.mailer\.example' /etc/hosts || echo '127.0.0.1 smtp.mailer.example' >> /etc/hosts
if ! (exec 3<>/dev/tcp/127.0.0.1/587) 2>/dev/null; then
    mkdir -p /var/lib/smtp-remplacant
    setsid python3 "$ici/stubs/smtp/smtp_remplacant.py" /var/lib/smtp-remplacant \
        </dev/null >>/var/lib/smtp-remplacant/serveur.log 2>&1 &
    for _ in $(seq 50); do
        (exec 3<>/dev/tcp/127.0.0.1/587) 2>/dev/null && break
        sleep 0.2
    done
fi
