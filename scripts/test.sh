#!/usr/bin/env bash
# Builds everything and runs all the tests. Settings and databases go to a temporary folder,
# never into the real home.
set -euo pipefail
cd "$(dirname "$0")/.."
export XDG_CONFIG_HOME="$(mktemp -d)"
trap 'rm -rf "$XDG_CONFIG_HOME"' EXIT
dotnet build QuadeTia.sln
xvfb-run -a dotnet test QuadeTia.sln --no-build
