#!/usr/bin/env bash
# Sets up what the module needs, builds it and runs it under a 32-bit Mono.
#   ./run.sh test                  installs, builds and runs the tests
#   ./run.sh example [input-file]  runs the example host (default: example/sample.txt)
# Safe to run again: what is already there is kept.
set -euo pipefail
# A relative input path names a file from where the script was run: it is made relative to the
# script's folder before the cd.
input=${2:-}
[[ -z $input || $input == /* ]] || input=$(realpath -m --relative-to="$(dirname "$0")" -- "$input")
cd "$(dirname "$0")"
here=$PWD
mono_dir=$here/.mono32

setup() {
    local arch foreign compiler packages missing=()
    arch=$(dpkg --print-architecture)
    case "$arch" in
        amd64) foreign=i386; compiler=gcc-multilib ;;
        arm64) foreign=armhf; compiler=gcc-arm-linux-gnueabihf ;;
        *) echo "run.sh: no 32-bit runtime for $arch" >&2; exit 1 ;;
    esac
    packages=(mono-devel "$compiler" "libc6:$foreign" "libgssapi-krb5-2:$foreign" "zlib1g:$foreign")
    if ! dpkg --print-foreign-architectures | grep -qx "$foreign"; then
        dpkg --add-architecture "$foreign"
        missing=(update)
    fi
    for package in "${packages[@]}"; do
        dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
    done
    if [ ! -x "$mono_dir/usr/bin/mono-sgen" ] || [ ${#missing[@]} -gt 0 ]; then
        apt-get update -q
        DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${packages[@]}"
        local download
        download=$(mktemp -d)
        (cd "$download" && chmod 777 . && apt-get download -q "mono-runtime-sgen:$foreign" "mono-runtime-common:$foreign")
        for deb in "$download"/*.deb; do dpkg -x "$deb" "$mono_dir"; done
        rm -rf "$download"
    fi
    sed "s|\$mono_libdir|$mono_dir/usr/lib|g" /etc/mono/config > "$mono_dir/config"
}

mono32() {
    MONO_CONFIG="$mono_dir/config" "$mono_dir/usr/bin/mono-sgen" "$@"
}

case "${1:-test}" in
    test)
        setup
        dotnet build tests/Tests.csproj -nologo -v q
        runner=$(find "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3" -name xunit.console.x86.exe -path '*net472*' | head -n 1)
        mono32 "$runner" tests/bin/Debug/net48/Tests.dll -noappdomain -parallel none -noshadow
        ;;
    example)
        setup
        dotnet build example/Host.csproj -nologo -v q
        mono32 example/bin/Debug/net48/Host.exe "${input:-example/sample.txt}"
        ;;
    *) echo "usage: ./run.sh test | ./run.sh example [input-file]" >&2; exit 2 ;;
esac
