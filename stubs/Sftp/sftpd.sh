#!/usr/bin/env bash
# Stand-in for the SFTP server of the case images (the config's AfterSales): Debian's openssh-server
# on 127.0.0.1, with its own sshd_config, host key and account, serving SFTP only.
#   sftpd.sh start | stop | status
# Settings (environment): SFTP_PORT (18022), SFTP_USER (jalsatia), SFTP_PASSWORD (jalsatia),
# SFTP_ROOT (cases: the RootPath folder, made in the account's home), SFTP_STATE (the folder of the
# config, key, pid and log: /tmp/jalsatia-sftpd-PORT). Needs root (the account, sshd's password
# check) and openssh-server.
set -euo pipefail

port=${SFTP_PORT:-18022}
user=${SFTP_USER:-jalsatia}
password=${SFTP_PASSWORD:-jalsatia}
root=${SFTP_ROOT:-cases}
state=${SFTP_STATE:-/tmp/jalsatia-sftpd-$port}
sshd=/usr/sbin/sshd

running() {
  [ -f "$state/sshd.pid" ] && kill -0 "$(cat "$state/sshd.pid")" 2>/dev/null
}

start() {
  if running; then
    echo "sftpd: already running on 127.0.0.1:$port (pid $(cat "$state/sshd.pid"))"
    return
  fi
  [ -x "$sshd" ] || { echo "sftpd: $sshd is missing: apt-get install openssh-server" >&2; exit 1; }
  mkdir -p "$state" /run/sshd
  chmod 700 "$state"
  chmod 755 /run/sshd

  # The account: its home holds the RootPath folder.
  if ! id "$user" >/dev/null 2>&1; then
    useradd --create-home --shell /usr/sbin/nologin "$user"
  fi
  echo "$user:$password" | chpasswd
  home=$(getent passwd "$user" | cut -d: -f6)
  mkdir -p "$home/$root"
  chown "$user:" "$home/$root"

  [ -f "$state/host_ed25519_key" ] || ssh-keygen -q -t ed25519 -N '' -f "$state/host_ed25519_key"
  cat > "$state/sshd_config" <<CONF
ListenAddress 127.0.0.1
Port $port
HostKey $state/host_ed25519_key
PidFile $state/sshd.pid
AllowUsers $user
PermitRootLogin no
PasswordAuthentication yes
KbdInteractiveAuthentication no
PubkeyAuthentication no
UsePAM no
AllowTcpForwarding no
X11Forwarding no
PermitTTY no
Subsystem sftp internal-sftp
ForceCommand internal-sftp
CONF
  "$sshd" -t -f "$state/sshd_config"
  "$sshd" -f "$state/sshd_config" -E "$state/sshd.log"
  for _ in $(seq 50); do
    if running && (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
      echo "sftpd: serving $user@127.0.0.1:$port, files in $home/$root (pid $(cat "$state/sshd.pid"))"
      return
    fi
    sleep 0.1
  done
  echo "sftpd: did not start, see $state/sshd.log" >&2
  exit 1
}

stop() {
  if running; then
    kill "$(cat "$state/sshd.pid")"
    rm -f "$state/sshd.pid"
    echo "sftpd: stopped"
  fi
}

case "${1:-}" in
  start) start ;;
  stop) stop ;;
  status) if running; then echo "sftpd: running on 127.0.0.1:$port"; else echo "sftpd: not running"; exit 1; fi ;;
  *) echo "usage: $0 start|stop|status" >&2; exit 2 ;;
esac
