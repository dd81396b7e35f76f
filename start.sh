#!/usr/bin/env bash
# Lance le programme : MariaDB et le remplaçant SMTP (services.sh), la construction, puis Mono sur
# l'exe dans son dossier de sortie, en français de Belgique, sur l'écran $DISPLAY.
set -euo pipefail
ici=$(cd "$(dirname "$0")" && pwd)
bash "$ici/services.sh"
dotnet build "$ici/src/GestionCentreMontagePneus.csproj" -nologo -v q
cd "$ici/src/bin/Debug/net48"
LANG=fr_BE.UTF-8 exec mono GestionCentreMontagePneus.exe
