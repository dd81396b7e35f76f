#!/usr/bin/env bash
# Construit le programme et ses tests, recharge la base de test gcmp_test, puis lance les tests
# xunit sous Mono dans un écran Xvfb. La dernière ligne dit « N passed, N failed ».
set -uo pipefail
racine=$(cd "$(dirname "$0")/.." && pwd)
bash "$racine/services.sh" gcmp_test || exit 1
dotnet build "$racine/tests/GestionCentreMontagePneus.Tests.csproj" -nologo -v q || exit 1
paquets=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
cd "$racine/tests/bin/Debug/net48"
rm -f resultats.xml documents-ouverts.txt
PATH="$racine/tests/outils:$PATH" LANG=fr_BE.UTF-8 xvfb-run -a -s "-screen 0 1600x1000x24" \
    mono "$paquets/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    GestionCentreMontagePneus.Tests.dll -parallel none -noshadow -xml resultats.xml
python3 - <<'FIN'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse("resultats.xml").getroot().find("assembly")
    reussis, echecs = int(a.get("passed")), int(a.get("failed")) + int(a.get("errors"))
except Exception:
    reussis, echecs = 0, 1
print("%d passed, %d failed" % (reussis, echecs))
sys.exit(1 if echecs or not reussis else 0)
FIN
