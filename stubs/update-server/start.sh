#!/usr/bin/env bash
# The update server: Debian's OpenSSH sshd on 127.0.0.1 port 2222, SFTP only (internal-sftp), password
# login for one local account, serving the Data tree beside this script at /home/siriusupdate/Data.
# Run as root; a server that this script started before is stopped first.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
state=/var/lib/sirius-update-server
account=siriusupdate

mkdir -p "$state" /run/sshd
# A fixed host key, the one whose fingerprint the program's App.config names
install -m 600 "$here/host_ed25519_key" "$state/host_ed25519_key"
id "$account" >/dev/null 2>&1 || useradd -m -s /usr/sbin/nologin "$account"
echo "$account:$account" | chpasswd

data=/home/$account/Data
rm -rf "$data"
cp -r "$here/Data" "$data"
(cd "$data/CustomConfigurations" && python3 -m zipfile -c "../ConfigurationsFiles/Custom configurations.zip" *.cfg)

cat > "$state/sshd_config" <<CONF
Port 2222
ListenAddress 127.0.0.1
HostKey $state/host_ed25519_key
PidFile $state/sshd.pid
UsePAM no
PasswordAuthentication yes
KbdInteractiveAuthentication no
PermitRootLogin no
AllowUsers $account
Subsystem sftp internal-sftp
ForceCommand internal-sftp
CONF

if [ -f "$state/sshd.pid" ]; then
    kill "$(cat "$state/sshd.pid")" 2>/dev/null || true
    sleep 1
fi
/usr/sbin/sshd -f "$state/sshd_config"
echo "update server listening on 127.0.0.1:2222 (account $account)"
