#!/usr/bin/env bash
# Builds everything and runs all the tests. Settings and databases go to a temporary folder,
# never into the real home.
set -euo pipefail
cd "$(dirname "$0")/.."
tmp="$(mktemp -d)"
trap 'rm -rf "$tmp"' EXIT
export XDG_CONFIG_HOME="$tmp/config" XDG_DATA_HOME="$tmp/data"
dotnet build QuadeTia.sln
xvfb-run -a dotnet test QuadeTia.sln --no-build
# The smart dialog controls' client script (part 009), in jsdom with jQuery and jQuery UI from npm.
(cd tests/SmartControlsJs && npm ci --ignore-scripts --no-audit --no-fund && node --test)
