#!/usr/bin/env bash
# Builds the tool, then runs it under Mono once per case, each with its own registry and Desktop.
cd "$(dirname "$0")/.." && dotnet build src/netframeworkVersionCheckTools -nologo -v q || exit 1
pass=0 fail=0
run() { # $1: values of the key (- for no key), $2: expected verdict, $3: also check 检测结果.txt
  t=$(mktemp -d); mkdir "$t/Desktop"; k="$t/LocalMachine/software/microsoft/net framework setup/ndp/v4/full"
  [ "$1" = - ] || { mkdir -p "$k"; echo "<values>$1</values>" > "$k/values.xml"; }
  out=$(HOME=$t MONO_REGISTRY_PATH=$t LANG=C.UTF-8 mono src/netframeworkVersionCheckTools/bin/Debug/net40/netframeworkVersionCheckTools.exe)
  if [[ $out == *"$2"* ]] && { [ -z "$3" ] || grep -qF "$out" "$t/Desktop/检测结果.txt"; }; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1: $out"; fi
}
r='<value name="Release" type="int">'
run "${r}378389</value>" 安装正常 file
run "${r}378388</value>" 无法满足需要 file
run "" 无法满足需要
run - 无法满足需要
echo "$pass passed, $fail failed"; [ $fail = 0 ]
