#!/usr/bin/env bash
# Installs what the build and the tests need (only when missing), builds the solution and runs every test.
set -euo pipefail
cd "$(dirname "$0")/.."

# Debian packages: Mono runs the net48 assemblies and tests, Xvfb the WinForms parts; the Jupyter engine's
# kernels run on Debian's python3 with jupyter_client and ipykernel; gcc builds the native stand-ins (stubs/native);
# the WinWrap engine's R code runs on R's Rscript.
need=()
for p in mono-complete xvfb xauth libgdiplus python3-jupyter-client python3-ipykernel postgresql odbc-postgresql unixodbc gcc libc6-dev r-base-core; do
  dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  SUDO=""; [ "$(id -u)" -eq 0 ] || SUDO=sudo
  $SUDO apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -qq "${need[@]}" >/dev/null
fi

# PostgreSQL on 127.0.0.1 for the database tests: EntLite's database and role (its tests make their own schema),
# and stat_test for DatabaseHelper, ADONETSupport and QueryData (their tests make and drop their own tables).
SU="su postgres -c"; [ "$(id -u)" -eq 0 ] || SU="sudo -u postgres sh -c"
pg_ctlcluster 15 main start 2>/dev/null || true
$SU "psql -tc \"SELECT 1 FROM pg_roles WHERE rolname='entlite'\"" | grep -q 1 || $SU "psql -qc \"CREATE ROLE entlite LOGIN PASSWORD 'entlite' CREATEDB\""
$SU "psql -tc \"SELECT 1 FROM pg_database WHERE datname='entlite'\"" | grep -q 1 || $SU "createdb -O entlite entlite"
$SU "psql -tc \"SELECT 1 FROM pg_roles WHERE rolname='stat_test'\"" | grep -q 1 || $SU "psql -qc \"CREATE ROLE stat_test LOGIN PASSWORD 'stat_test'\""
$SU "psql -tc \"SELECT 1 FROM pg_database WHERE datname='stat_test'\"" | grep -q 1 || $SU "createdb -O stat_test stat_test"

export MONO_IOMAP=all
# every test project must be in the solution, or it would not be built
projects=$(dotnet sln Statistica.sln list | tr '\\' /)
for t in tests/*/*.Tests.csproj; do
  grep -qx "$t" <<<"$projects" || { echo "not in Statistica.sln: $t"; exit 1; }
done
dotnet build Statistica.sln -nologo -v q
for t in tests/*/*.Tests.csproj; do
  xvfb-run -a dotnet test "$t" --no-build -nologo
done
