#!/bin/sh
# Builds the program and its tests, runs them under Xvfb with Mono; the last line says "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
dotnet build tests/Spirit.Tests -v q -nologo
out=tests/Spirit.Tests/bin/Debug/net48
export PATH="$PWD/stubs/bin:$PATH" SPIRIT_SHELL_LOG="$PWD/$out/shell.log" LD_LIBRARY_PATH="$PWD/$out"
# Mono's WinForms now and then dies in its own painting code: a run that ends without the runner's summary runs once more.
for attempt in 1 2; do
	rm -rf "$out/work" "$out"/config/*.json
	xvfb-run -a timeout 900 mono "$out/xunit.console.exe" "$out/Spirit.Tests.dll" -noshadow | tee "$out/result.txt"
	grep -q "Total: " "$out/result.txt" && break
done
python3 - "$out/result.txt" <<'PY'
import re, sys
text = open(sys.argv[1], encoding="utf-8", errors="replace").read()
m = re.search(r"Total: (\d+), Errors: (\d+), Failed: (\d+), Skipped: (\d+)", text)
total, errors, failed = (int(m.group(i)) for i in (1, 2, 3)) if m else (1, 1, 0)
print(f"{total - failed - errors} passed, {failed + errors} failed")
sys.exit(0 if m and failed + errors == 0 else 1)
PY
