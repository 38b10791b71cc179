#!/bin/sh
# Stand-in build: compiles winhost.c (stand-in for user32.dll/shcore.dll, see that file) into
# <output folder>/libwinhost.so.   Usage: sh build.sh <output folder>
set -e
out="${1:?usage: build.sh <output folder>}"
here="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$out"
gcc -shared -fPIC -O2 -Wall -Wextra -fvisibility=hidden -o "$out/libwinhost.so" "$here/winhost.c"
echo "built $out/libwinhost.so"
