#!/usr/bin/env bash
# Builds AppManager and starts it under Mono with the stand-ins from stubs/, under Xvfb when there
# is no display. The settings are kept in .run-home between starts; --fresh starts a new user.
set -e
cd "$(dirname "$0")"
dotnet build src/AppManager.csproj -nologo -v q
[ "$1" = "--fresh" ] && rm -rf .run-home
mkdir -p .run-home
export STUB_HOME=$PWD/.run-home
source stubs/env.sh
trap 'kill $WEBSTUB_PID' EXIT

# What the Steam client would have written: a profile, its apps, and Steam's path in Settings.
reg=$HOME/.mono/registry/CurrentUser/software
seed_app() {
    mkdir -p "$reg/valve/steam/apps/$1"
    { echo "<values>"
      [ -n "$2" ] && echo "<value name=\"Name\" type=\"string\">$2</value>"
      echo "<value name=\"Installed\" type=\"int\">$3</value>"
      echo "</values>"; } > "$reg/valve/steam/apps/$1/values.xml"
}
if [ ! -d "$reg/valve" ]; then
    mkdir -p "$reg/valve/steam/users/22202" "$reg/appmanager" "$HOME/Steam"
    cp "$LAUNCHER_STUB" "$HOME/Steam/steam.exe"
    seed_app 220 "Half-Life 2" 1
    seed_app 10 "" 1
    seed_app 620 "Portal 2" 0
    printf '<values>\n<value name="pSteam" type="string">%s</value>\n</values>\n' "$HOME/Steam/steam.exe" > "$reg/appmanager/values.xml"
fi

cd src/bin/Debug/net48
if [ -z "$DISPLAY" ]; then
    xvfb-run -a -s "-screen 0 1280x800x24" mono AppManager.exe
else
    mono AppManager.exe
fi
