# Runs the example on a DLL named Suspicious.DLL, which must end it after Stop's pause, and on a harmless one.
set -e
dotnet build example
d=$(mktemp -d)
mkdir $d/sub
cp /usr/lib/mono/4.5/System.Xml.Linq.dll $d/sub/Suspicious.DLL
cp /usr/lib/mono/4.5/System.Xml.Linq.dll $d/harmless.dll
run() { mono example/bin/Debug/net48/Example.exe "$@"; }
if out=$(run $d/sub/Suspicious.DLL); then exit 1; fi
echo "$out" | grep 'Stopped: 1 DLLs loaded unchecked.'
echo "$out" | grep 'Unauthorized DLL injection detected.'
echo "$out" | grep Started && exit 1
run $d/harmless.dll | grep 'Started: no unauthorized DLL found.'
echo "2 passed, 0 failed"
