#!/bin/sh
# Builds the native stand-ins (libkernel32ini.so, libvisa32.so) into the output folder given
# (default: bin/ at the repository root). Stubs.csproj runs this on every build.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=$(printf '%s' "${1:-$here/../../bin}" | tr '\\' '/')
mkdir -p "$out"
for lib in kernel32ini visa32; do
    gcc -O2 -Wall -shared -fPIC -o "$out/lib$lib.so" "$here/$lib.c"
done
