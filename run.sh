#!/usr/bin/env bash
# The project's one entry point (see README.md):
#   bash run.sh test              build everything and run the tests (under xvfb-run)
#   bash run.sh example [out.png] build and run the drawing library's example
#   bash run.sh ecosaver [/start|/stop]
#                                 build and start EcoSaver (with Xvfb and trayer when no DISPLAY
#                                 is set), or send /start or /stop to the running copy
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all

build() {
  make -s -C stubs
  # Windows fills this registry key at boot; the stand-in script does it here (root only).
  [ -w /etc/mono ] && bash stubs/cpu-registry.sh
  dotnet build Velvotec.slnx -nologo -v q "$@"
}

case "${1:-}" in
  test)
    build
    status=0
    xvfb-run -a -s "-screen 0 1024x768x24" dotnet test Velvotec.slnx --no-build -nologo | tee test.log || status=$?
    # The summary as one plain line: "N passed, N failed".
    sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' test.log | tail -n 1
    exit "$status"
    ;;
  example)
    build
    mono Velvotec.Libraries.Drawing/example/bin/Debug/net48/DrawingExample.exe "${2:-example.png}"
    ;;
  ecosaver)
    shift
    out=Velvotec.Applications.EcoSaver/src/bin/Debug/net48
    if [ $# -eq 0 ]; then
      build
      if [ -z "${DISPLAY:-}" ]; then
        export DISPLAY=:42
        Xvfb "$DISPLAY" -screen 0 1024x768x24 >/dev/null 2>&1 &
        sleep 1
        trayer --edge top --align right --widthtype pixel --width 100 --height 24 >/dev/null 2>&1 &
        echo "EcoSaver runs on DISPLAY=$DISPLAY (Xvfb with trayer)"
      fi
    fi
    # Every copy runs through a runtime named EcoSaver, so that the copies see each other by name.
    [ -x "$out/EcoSaver" ] || cp "$(readlink -f "$(command -v mono)")" "$out/EcoSaver"
    exec "$out/EcoSaver" "$out/EcoSaver.exe" "$@"
    ;;
  *)
    sed -n '2,8p' "$0"
    exit 2
    ;;
esac
