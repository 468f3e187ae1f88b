#!/bin/sh
# Starts SoHoMoney. First it does the installer's part: the install folder that the program
# computes (/SOHOMoney under Mono) and, when they are absent, the three databases made from the
# SQL in db/. Then it builds and runs the program.
set -e
cd "$(dirname "$0")"
dir=/SOHOMoney
mkdir -p "$dir/db" "$dir/backups" "$dir/doc" "$dir/help"
for f in sohomoney shmlocal shmreports; do
  [ -f "$dir/db/$f.dat" ] || sqlite3 "$dir/db/$f.dat" < "db/$f.sql"
done
dotnet build -nologo -v q SOHOMoney.csproj >/dev/null
MONO_IOMAP=all exec mono bin/Debug/net48/SOHOMoney.exe "$@"
