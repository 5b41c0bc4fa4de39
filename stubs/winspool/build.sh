#!/bin/sh
# Stand-in for the Windows print spooler (winspool.drv): builds the native library that Mono
# loads in its place (see winspool.c and the <dllmap> in App.config).
#
# Usage: stubs/winspool/build.sh [OUTDIR]
# Writes OUTDIR/libwinspool.so; OUTDIR defaults to stubs/winspool/bin. Restaurant.csproj copies
# stubs/winspool/bin/libwinspool.so next to Restaurant.exe, so run this before `dotnet build`.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:-"$here/bin"}
mkdir -p "$out"
${CC:-gcc} -std=c11 -O2 -Wall -Wextra -fPIC -shared -fvisibility=hidden \
    -o "$out/libwinspool.so" "$here/winspool.c" -lpthread
echo "$out/libwinspool.so"
