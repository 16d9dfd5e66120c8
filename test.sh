#!/usr/bin/env bash
# Restores and builds Backend.sln, then runs the tests under .NET (tests/Backend.Tests) and Mono (tests/Backend.Mono.Tests).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
# Mono frees an unloaded application domain's memory while code of other domains may still reach it (seen as SIGSEGVs,
# on arm64, in Roslyn or the runtime after a vault application's domain was unloaded; its crash reporter then hangs):
# unloaded domains are kept.
export MONO_DEBUG=dont-free-domains
dotnet restore Backend.sln
dotnet build Backend.sln --no-restore -c Debug

# Grpc.Core's native library for this machine's architecture (see README).
case "$(uname -m)" in
  aarch64|arm64) grpc_arch=linux-arm64 ;;
  *) grpc_arch=linux-x64 ;;
esac
grpc_ext=$(ls -d "$HOME"/.nuget/packages/grpc.core/*/runtimes/$grpc_arch/native/libgrpc_csharp_ext*.so 2>/dev/null | sort | tail -n 1 || true)
[ -n "$grpc_ext" ] && export GRPC_CSHARP_EXT_OVERRIDE_LOCATION="$grpc_ext"


status=0
dotnet test tests/Backend.Tests/Backend.Tests.csproj --no-build -c Debug || status=1
runner=$(ls "$HOME"/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
mono "$runner" tests/Backend.Mono.Tests/bin/Debug/net48/Backend.Mono.Tests.dll -noshadow || status=1
exit $status
