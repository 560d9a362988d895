#!/usr/bin/env bash
# Starts the console against the gateway module stand-in (stubs/DT50Module): builds what is
# missing, starts the module on a pseudo-terminal, runs the program under Mono with the modem-line
# library (stubs/DT50Module/ptymodem.c), and stops the module when the program closes.
# Usage: bash stubs/run.sh [module name [twelve-hex-digit address]]
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build -v q -nologo src >/dev/null
dotnet build -v q -nologo stubs/DT50Module >/dev/null
export MONO_REGISTRY_PATH=${MONO_REGISTRY_PATH:-$HOME/.mono/registry}
log=${TMPDIR:-/tmp}/dt50-module.log
mono stubs/DT50Module/bin/Debug/net48/DT50Module.exe "$@" >"$log" &
module=$!
trap 'kill $module ${program:-} 2>/dev/null' EXIT
trap 'exit 1' INT TERM
until grep -q '^PORT ' "$log"; do sleep 0.2; done
echo "Module stand-in on $(sed -n 's/^PORT //p' "$log"); its log: $log"
LD_PRELOAD=$PWD/stubs/bin/ptymodem.so mono src/bin/Debug/net48/DT50_Windows_Controller.exe &
program=$!
wait $program
