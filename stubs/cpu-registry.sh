#!/usr/bin/env bash
# Stand-in for what Windows does at boot: fills Mono's registry key
# HKLM\HARDWARE\DESCRIPTION\System\CentralProcessor\0 (ProcessorNameString, ~MHz) from this
# machine's CPU, so that the CPU class reads the name as on Windows. Needs write access to
# /etc/mono/registry (root).
set -eu
name=$(grep -m1 '^model name' /proc/cpuinfo | cut -d: -f2- | sed 's/^ *//' || true)
[ -n "$name" ] || name=$(lscpu | sed -n 's/^Model name: *//p' | head -n1)
mhz=$(grep -m1 '^cpu MHz' /proc/cpuinfo | cut -d: -f2 | awk '{printf "%d", $1 + 0.5}' || true)
[ -n "$mhz" ] || mhz=0
key=/etc/mono/registry/LocalMachine/hardware/description/system/centralprocessor/0
mkdir -p "$key"
name=$(printf '%s' "$name" | sed 's/&/\&amp;/g; s/</\&lt;/g; s/>/\&gt;/g')
printf '<values><value name="ProcessorNameString" type="string">%s</value><value name="~MHz" type="int">%s</value></values>\n' "$name" "$mhz" > "$key/values.xml"
