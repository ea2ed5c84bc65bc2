#!/bin/bash
# Starts the FTP (vsftpd) and SFTP (OpenSSH) servers that the publishing tests use, on 127.0.0.1
# only, with a test user. Needs root and Debian's vsftpd and openssh-server packages.
#   local-servers.sh start   - creates the user and the configuration, starts what is not running
#   local-servers.sh stop    - stops what this script started (by its pid files)
# Ports: FTP 2121 (also explicit FTPS, self-signed; passive data ports 40000-40049), SFTP 2222.
# User norvoftp / norvo-pass, or the private key /tmp/norvofen-servers/client_ed25519.
set -e
DIR=/tmp/norvofen-servers
FTP_PORT=2121
SFTP_PORT=2222
TEST_USER=norvoftp
TEST_PASSWORD=norvo-pass

answers() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null; }

start() {
    mkdir -p "$DIR" /var/run/vsftpd/empty /run/sshd
    if ! id "$TEST_USER" >/dev/null 2>&1; then
        useradd -m -s /bin/bash "$TEST_USER"
    fi
    echo "$TEST_USER:$TEST_PASSWORD" | chpasswd
    # A key pair for SFTP logins by private key (the tests read $DIR/client_ed25519).
    [ -f "$DIR/client_ed25519" ] || ssh-keygen -q -t ed25519 -N '' -f "$DIR/client_ed25519"
    chmod 644 "$DIR/client_ed25519"
    HOME_DIR=$(getent passwd "$TEST_USER" | cut -d: -f6)
    mkdir -p "$HOME_DIR/.ssh"
    grep -qF "$(cat "$DIR/client_ed25519.pub")" "$HOME_DIR/.ssh/authorized_keys" 2>/dev/null || cat "$DIR/client_ed25519.pub" >> "$HOME_DIR/.ssh/authorized_keys"
    chown -R "$TEST_USER:" "$HOME_DIR/.ssh"
    chmod 700 "$HOME_DIR/.ssh"
    chmod 600 "$HOME_DIR/.ssh/authorized_keys"

    if ! answers $FTP_PORT; then
        [ -f "$DIR/vsftpd.pem" ] || openssl req -x509 -nodes -newkey rsa:2048 -days 3650 -subj /CN=127.0.0.1 \
            -keyout "$DIR/vsftpd.pem" -out "$DIR/vsftpd.pem" 2>/dev/null
        cat > "$DIR/vsftpd.conf" <<CONF
listen=YES
listen_ipv6=NO
listen_address=127.0.0.1
listen_port=$FTP_PORT
background=NO
anonymous_enable=NO
local_enable=YES
write_enable=YES
local_umask=022
chmod_enable=YES
pasv_enable=YES
pasv_address=127.0.0.1
pasv_min_port=40000
pasv_max_port=40049
port_enable=YES
connect_from_port_20=NO
seccomp_sandbox=NO
secure_chroot_dir=/var/run/vsftpd/empty
pam_service_name=vsftpd
xferlog_enable=NO
delay_failed_login=0
ssl_enable=YES
rsa_cert_file=$DIR/vsftpd.pem
force_local_logins_ssl=NO
force_local_data_ssl=NO
require_ssl_reuse=NO
strict_ssl_read_eof=NO
CONF
        setsid /usr/sbin/vsftpd "$DIR/vsftpd.conf" >"$DIR/vsftpd.log" 2>&1 < /dev/null &
        echo $! > "$DIR/vsftpd.pid"
    fi

    if ! answers $SFTP_PORT; then
        [ -f "$DIR/ssh_host_ed25519_key" ] || ssh-keygen -q -t ed25519 -N '' -f "$DIR/ssh_host_ed25519_key"
        cat > "$DIR/sshd_config" <<CONF
Port $SFTP_PORT
ListenAddress 127.0.0.1
HostKey $DIR/ssh_host_ed25519_key
PidFile $DIR/sshd.pid
PasswordAuthentication yes
KbdInteractiveAuthentication no
UsePAM no
PermitRootLogin no
AllowUsers $TEST_USER
Subsystem sftp internal-sftp
CONF
        /usr/sbin/sshd -f "$DIR/sshd_config" -E "$DIR/sshd.log"
    fi

    for i in $(seq 1 50); do
        if answers $FTP_PORT && answers $SFTP_PORT; then exit 0; fi
        sleep 0.1
    done
    echo "servers did not come up; see $DIR/*.log" >&2
    exit 1
}

stop() {
    for f in "$DIR/vsftpd.pid" "$DIR/sshd.pid"; do
        if [ -f "$f" ]; then kill "$(cat "$f")" 2>/dev/null || true; rm -f "$f"; fi
    done
}

case "$1" in
    start) start ;;
    stop) stop ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
