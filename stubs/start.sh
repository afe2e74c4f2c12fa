#!/usr/bin/env bash
# Starts CLTS with every stand-in: the stand-ins in the background, then CLTS.exe under Mono
# (under Xvfb when there is no display). Type into the stand-ins from another shell:
#   echo "x 15000" > /tmp/clts-stubs.in      (their output: /tmp/clts-stubs.log)
set -e
cd "$(dirname "$0")/.."
# No sound card: voice prompts go to the null device of stubs/alsa-null.conf
[ -e /dev/snd ] || export ALSA_CONFIG_PATH="$PWD/stubs/alsa-null.conf"
for project in stubs/Stubs.csproj CLTS/CLTS.csproj; do
    dotnet build "$project" -nologo -v q > /tmp/clts-build.log || { cat /tmp/clts-build.log; exit 1; }
done
fifo=/tmp/clts-stubs.in
rm -f "$fifo" && mkfifo "$fifo"
sleep infinity > "$fifo" &
holder=$!
mono stubs/bin/Debug/net48/Stubs.exe < "$fifo" > /tmp/clts-stubs.log 2>&1 &
stubs=$!
trap 'kill $stubs $holder 2>/dev/null; rm -f "$fifo"' EXIT
sleep 1
cd CLTS/bin/Debug/net48
if [ -n "$DISPLAY" ]; then mono CLTS.exe; else xvfb-run -a -s "-screen 0 1024x768x24" mono CLTS.exe; fi
