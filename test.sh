#!/bin/sh
# Builds the whole suite, then runs every test under Xvfb inside a private network namespace, where
# loopback is the only network (VWinMsg listens at the host's first address, which is then 127.0.0.1).
# The tests get an empty registry of their own: HOME (HKEY_CURRENT_USER) and MONO_REGISTRY_PATH
# (HKEY_LOCAL_MACHINE) point at a new temporary folder.
set -e
cd "$(dirname "$0")"
dotnet build Vista.slnx
scratch=$(mktemp -d)
export MONO_IOMAP=all MONO_REGISTRY_PATH="$scratch/machine" DOTNET_CLI_HOME="$HOME" NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
# Each part's tests run in a test host of their own: under Mono, WCF calls in one host can hang once another
# part's tests have left Windows Forms state behind in it.
HOME="$scratch" unshare -n sh -c 'ip link set lo up
  for part in RegEdit EAddress VWinMsg Payments; do
    xvfb-run -a dotnet test tests/Vista.Tests.csproj --no-build --filter "FullyQualifiedName~Vista.Tests.$part." || exit 1
  done'
rm -rf "$scratch"
