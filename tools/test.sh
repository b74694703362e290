#!/usr/bin/env bash
# Installs what the build and the tests need (only when missing), builds the solution and runs every test.
set -euo pipefail
cd "$(dirname "$0")/.."

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb)
[ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need+=(libgdiplus)
if [ ${#need[@]} -gt 0 ]; then
  SUDO=""; [ "$(id -u)" -eq 0 ] || SUDO=sudo
  $SUDO apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -qq "${need[@]}" >/dev/null
fi

export MONO_IOMAP=all
dotnet build Statistica.sln -nologo -v q
for t in tests/*/*.Tests.csproj; do
  xvfb-run -a dotnet test "$t" --no-build -nologo
done
