#!/usr/bin/env bash
# Installe, une fois, ce que le programme et ses tests demandent à Debian (en root) : Mono et
# Windows Forms (libgdiplus), Xvfb, MariaDB, la police Liberation Sans des PDF, xdg-open et un
# lecteur PDF pour ouvrir les factures, la confiance de Mono dans les certificats de la machine,
# openssl pour le certificat du remplaçant SMTP et pdftotext pour les tests.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
apt-get update -qq
apt-get install -y -qq mono-devel libgdiplus xvfb xauth mariadb-server fonts-liberation \
    xdg-utils mupdf ca-certificates-mono openssl poppler-utils >/dev/null
