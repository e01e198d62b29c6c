#!/bin/sh
# Registers stubs/player/player-standin.sh in Mono's registry where IntroTunes looks for the
# installed player: HKCR\iTunes.Application\CLSID -> HKCR\CLSID\{clsid}\LocalServer32, whose
# default value is the player's absolute path. Running it again rewrites the same values.
set -e
dir=$(cd "$(dirname "$0")" && pwd)
clsid='{DA4F92EC-5E17-4656-9E21-0CC2DCD4AC32}'
csharp -e "
var hkcr = Microsoft.Win32.Registry.ClassesRoot;
hkcr.CreateSubKey(@\"iTunes.Application\CLSID\").SetValue(\"\", \"$clsid\");
hkcr.CreateSubKey(@\"CLSID\\$clsid\LocalServer32\").SetValue(\"\", \"$dir/player-standin.sh\");
"
echo "registered $dir/player-standin.sh"
