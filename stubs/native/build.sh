#!/usr/bin/env bash
# Builds the native stand-ins into stubs/native/bin (needs gcc).
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p bin
gcc -shared -fPIC -O2 -Wl,-soname,ole32.dll -o bin/libole32.so ole32.c
gcc -shared -fPIC -O2 -o bin/libstl_util.so stl_util.c
gcc -shared -fPIC -O2 -o bin/libkernel32.so kernel32.c
gcc -shared -fPIC -O2 -o bin/libuser32.so user32.c
gcc -shared -fPIC -O2 -o bin/libsta_dmr.so sta_dmr.c
gcc -shared -fPIC -O2 -o bin/libstl_asup.so stl_asup.c
gcc -shared -fPIC -O2 -o bin/libsta_emd.so sta_emd.c
gcc -shared -fPIC -O2 -o bin/libstl_tbas.so stl_tbas.c
gcc -shared -fPIC -O2 -o bin/libstl_tab.so stl_tab.c
gcc -shared -fPIC -O2 -o bin/libstl_scpt.so stl_scpt.c
