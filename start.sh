#!/usr/bin/env bash
# Starts the gateway stand-in and the launcher (through its host stand-in) pointed at it.
# Data (sign-in tokens, installs, playtime) goes to FENNEVIK_DATA_DIR (default ~/.local/share/FenneVik).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build FenneVik.sln -v q -nologo
gateway="http://127.0.0.1:5000"
dotnet stubs/Gateway/bin/Debug/net10.0/FenneVik.Gateway.dll &
gateway_pid=$!
trap 'kill $gateway_pid 2>/dev/null' EXIT
until curl -s -o /dev/null "$gateway/api/gameserver/catalog"; do sleep 0.3; done
FENNEVIK_GATEWAY="$gateway" \
FENNEVIK_LAUNCHER_DOWNLOAD_URL="$gateway/downloads/Solvilor-Launcher-Windows-x64.zip" \
    dotnet stubs/LauncherHost/bin/Debug/net10.0/FenneVik.LauncherHost.dll
