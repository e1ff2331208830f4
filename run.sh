#!/usr/bin/env bash
# Builds the program, lays the sample catalogue of stubs/katalog into run/ (baza.mdb made with
# sqlite3 from baza.sql and the sample rows, the sample pictures and the placeholder) and starts
# AlraLia.exe there under Mono, passing on the arguments: ./run.sh PL (or EN, RU, DE, or none).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/AlraLia/AlraLia.csproj -c Release
rm -rf run
mkdir run
cp -r src/AlraLia/bin/Release/net48/. stubs/katalog/a stubs/katalog/p run/
cat src/DraroMex/baza.sql stubs/katalog/katalog.sql | sqlite3 run/baza.mdb
cd run
exec mono AlraLia.exe "$@"
