#!/usr/bin/env bash
# Starts WebIO TM under Mono, building it first when needed.
# - MONO_IOMAP=all: the program joins its folder and file names with a backslash.
# - stubs/ goes first on PATH, so "notepad.exe" (View Sensor Log) is the stand-in beside this file.
# - The current user's Run key, which Windows always has, is made in Mono's registry, so
#   Start with Windows can fall back to it.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
exe="$root/src/bin/Debug/net48/WebIO_TM.exe"
if [ ! -f "$exe" ] || [ -n "$(find "$root/src" -name '*.cs*' -newer "$exe" -not -path '*/obj/*' -not -path '*/bin/*')" ]; then
  dotnet build "$root/src/WebIO_TM.csproj"
fi
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
export MONO_IOMAP=all
export PATH="$root/stubs:$PATH"
exec mono "$exe" "$@"
