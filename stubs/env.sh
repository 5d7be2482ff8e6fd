# Sourced by start.sh and test.sh: sets up the stand-ins for what Windows and the web would give.
# Everything goes into HOME: STUB_HOME if set (kept between runs), else a new folder, so Mono's
# registry starts clean. Leaves WEBSTUB_DATA, WMI_REPOSITORY, STUB_LOG and LAUNCHER_STUB pointing
# at what a run may change, and WEBSTUB_PID.
REPO=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
export DOTNET_CLI_HOME=${DOTNET_CLI_HOME:-$HOME}
export HOME=${STUB_HOME:-$(mktemp -d /tmp/appmanager-home.XXXXXX)}
STUBS=$HOME/.stubs
mkdir -p "$STUBS" "$HOME/.mono" "$HOME/Desktop"

# Mono: backslash paths, the machine-wide registry (HKCR) inside HOME, psapi.dll through a dllmap.
export MONO_IOMAP=all
export MONO_REGISTRY_PATH=$HOME/.mono/machine-registry
gcc -shared -fPIC -o "$STUBS/libpsapi.so" "$REPO/stubs/psapi.c"
gcc -o "$STUBS/launcher" "$REPO/stubs/launcher.c"
export LAUNCHER_STUB=$STUBS/launcher
cat > "$HOME/.mono/config" <<EOF
<configuration>
  <dllmap dll="psapi.dll" target="$STUBS/libpsapi.so" />
</configuration>
EOF

# cmd, regedit and the browser record what they were asked in STUB_LOG.
export PATH=$REPO/stubs/bin:$PATH
export STUB_LOG=$HOME/stubs.log
mkdir -p "$MONO_REGISTRY_PATH/ClassesRoot/https/shell/open/command"
cat > "$MONO_REGISTRY_PATH/ClassesRoot/https/shell/open/command/values.xml" <<EOF
<values>
<value name="" type="string">&quot;$REPO/stubs/bin/browser&quot; --single-argument %1</value>
</values>
EOF

# WMI: a repository file of one machine.
export WMI_REPOSITORY=$STUBS/machine.wmi
[ -f "$WMI_REPOSITORY" ] || cp "$REPO/stubs/wmi/machine.wmi" "$WMI_REPOSITORY"

# The web: a CA trusted by Mono, a certificate for updates.example, and the stand-in server as proxy.
if [ ! -f "$STUBS/site.pem" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj "/CN=AppManager stand-in CA" \
        -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" \
        -keyout "$STUBS/ca.key" -out "$STUBS/ca.pem" 2>/dev/null
    openssl req -newkey rsa:2048 -nodes -subj "/CN=updates.example" -keyout "$STUBS/site.key" -out "$STUBS/site.csr" 2>/dev/null
    printf "subjectAltName=DNS:updates.example\nextendedKeyUsage=serverAuth\n" > "$STUBS/site.ext"
    openssl x509 -req -in "$STUBS/site.csr" -CA "$STUBS/ca.pem" -CAkey "$STUBS/ca.key" -CAcreateserial -days 30 \
        -extfile "$STUBS/site.ext" -out "$STUBS/site.pem" 2>/dev/null
    cert-sync --quiet --user "$STUBS/ca.pem"
    cp "$REPO/stubs/web/data.json" "$REPO/stubs/web/update.exe" "$STUBS/"
fi
export WEBSTUB_DATA=$STUBS/data.json
WEBSTUB_PORT=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
python3 "$REPO/stubs/web/webstub.py" --port "$WEBSTUB_PORT" --data "$WEBSTUB_DATA" \
    --cert "$STUBS/site.pem" --key "$STUBS/site.key" &
WEBSTUB_PID=$!
python3 -c 'import socket, sys, time
for _ in range(100):
    try:
        socket.create_connection(("127.0.0.1", int(sys.argv[1]))).close(); break
    except OSError:
        time.sleep(0.1)' "$WEBSTUB_PORT"
export http_proxy=http://127.0.0.1:$WEBSTUB_PORT https_proxy=http://127.0.0.1:$WEBSTUB_PORT
export HTTP_PROXY=$http_proxy HTTPS_PROXY=$https_proxy
unset no_proxy NO_PROXY
