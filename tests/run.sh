#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono on a virtual display with a
# window manager (minimizing to the tray needs one). The console runner runs from the tests'
# output folder, which is then the program's Application.StartupPath, so the files the tests
# make stay in that folder.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build WebIO_TM.Tests.csproj
export MONO_IOMAP=all
xvfb-run -a bash -c 'openbox >/dev/null 2>&1 & sleep 1; mono --debug bin/Debug/net48/xunit.console.exe bin/Debug/net48/WebIO_TM.Tests.dll -parallel none'
