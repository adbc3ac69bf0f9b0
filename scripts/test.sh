#!/usr/bin/env bash
# The build-and-test command: builds every project with `dotnet build`, then runs the xunit test
# assemblies under Mono, in Xvfb as Windows Forms needs a display (page tests start their own
# sites with scripts/start.sh).
set -uo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
dotnet build EFTWebmail.sln -c Release -nologo -v q || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
rc=0; passed=0; failed=0
mkdir -p .run
for t in tests/*/bin/Release/net48/*.Tests.dll; do
  name=$(basename "$t" .dll)
  MONO_IOMAP=all xvfb-run -a mono "$runner" "$t" -parallel none -noshadow -xml ".run/$name.xml" || rc=1
  p=$(grep -o 'passed="[0-9]*"' ".run/$name.xml" | head -1 | tr -dc 0-9); f=$(grep -o 'failed="[0-9]*"' ".run/$name.xml" | head -1 | tr -dc 0-9)
  passed=$((passed + ${p:-0})); failed=$((failed + ${f:-0}))
done
echo "$passed passed, $failed failed"
[ "$passed" -gt 0 ] || rc=1
exit $rc
