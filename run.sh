#!/usr/bin/env bash
# 启动一个画面：./run.sh Storer|StorerBatchSetting|SyncData|SelectStock|TaskGroupDetail|StorerBatchAdd
set -e
cd "$(dirname "$0")"
bash db/setup.sh
exe=FrmBasWMS/bin/Release/net48/FrmBasWMS.exe
if [ ! -f "$exe" ] || [ -n "$(find FrmBasWMS LgcBasWMS stubs -newer "$exe" \( -name '*.cs' -o -name '*.csproj' -o -name '*.config' -o -name '*.resx' \) -print -quit)" ]; then
    dotnet build WMS.sln -c Release -nologo -v q
fi
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a mono "$exe" "$@"
fi
exec mono "$exe" "$@"
