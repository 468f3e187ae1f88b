#!/bin/sh
# Starts SoHoMoney. First it does the installer's part: the install folder that the program
# computes (/SOHOMoney under Mono) and, when they are absent, the three databases made from the
# SQL in db/ and the help file compiled from help/. Then it builds and runs the program, with
# xchm as the help viewer.
set -e
cd "$(dirname "$0")"
dir=/SOHOMoney
mkdir -p "$dir/db" "$dir/backups" "$dir/doc" "$dir/help"
for f in sohomoney shmlocal shmreports; do
  [ -f "$dir/db/$f.dat" ] || sqlite3 "$dir/db/$f.dat" < "db/$f.sql"
done
[ -f "$dir/help/sohomoney.chm" ] || (src=$(pwd) && cd "$dir/help" && chmcmd "$src/help/sohomoney.hhp" >/dev/null 2>&1)
dotnet build -nologo -v q SOHOMoney.csproj >/dev/null
MONO_IOMAP=all MONO_HELP_VIEWER=xchm exec mono bin/Debug/net48/SOHOMoney.exe "$@"
