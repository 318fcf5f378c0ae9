#!/usr/bin/env bash
# Builds and starts the API stand-in and GarreRia under Mono; the stand-in stops with the program.
set -e
cd "$(dirname "$0")"
dotnet build stubs/ApiServer/ApiServer.csproj -v q -nologo
dotnet build src/GarreRia.csproj -v q -nologo
mono stubs/ApiServer/bin/Debug/net48/ApiServer.exe 48080 &
api=$!
trap 'kill $api' EXIT
sleep 1
MONO_IOMAP=all mono src/bin/Debug/net48/GarreRia.exe "$@"
