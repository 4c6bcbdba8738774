# Steps shared by test.sh and start.sh: install what is missing, start the database and the
# sign-in stand-in. Run as root (CI does), or with sudo.
set -euo pipefail
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
export MONO_IOMAP=all

# A value of src/App.config's appSettings.
setting() {
  sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" "$ROOT/src/App.config"
}

install_missing() {
  local need=()
  command -v mono >/dev/null || need+=(mono-devel)
  command -v mariadbd >/dev/null || need+=(mariadb-server)
  command -v xvfb-run >/dev/null || need+=(xvfb)
  command -v xauth >/dev/null || need+=(xauth)
  command -v python3 >/dev/null || need+=(python3)
  # A font with Chinese glyphs, for the windows' labels.
  [ -n "$(fc-list :lang=zh 2>/dev/null)" ] || need+=(fonts-wqy-microhei)
  if [ ${#need[@]} -gt 0 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends "${need[@]}"
  fi
}

# Starts MariaDB where it is not running, loads the schema and creates the user that App.config names.
start_db() {
  if ! mariadb-admin ping >/dev/null 2>&1; then
    service mariadb start
  fi
  mariadb < "$ROOT/sql/schema.sql"
  local user password
  user=$(setting ConfigDbUser)
  password=$(setting ConfigDbPassword)
  for host in localhost '%'; do
    mariadb -e "CREATE USER IF NOT EXISTS '$user'@'$host' IDENTIFIED BY '$password';
      GRANT ALL PRIVILEGES ON *.* TO '$user'@'$host';"
  done
}

# Starts the sign-in stand-in on the port of App.config's LoginUrl where nothing listens there.
start_signin() {
  local port
  port=$(setting LoginUrl | sed -n 's#.*:\([0-9]*\)/.*#\1#p')
  if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    nohup python3 "$ROOT/stubs/signin/signin.py" "$port" >/tmp/migrater-signin.log 2>&1 &
    for _ in $(seq 50); do
      (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && return 0
      sleep 0.1
    done
    echo "the sign-in stand-in did not start" >&2
    return 1
  fi
}

# Runs a program under Mono, under xvfb-run where there is no display.
run_mono() {
  if [ -n "${DISPLAY:-}" ]; then
    mono "$@"
  else
    xvfb-run -a -s "-screen 0 1600x1000x24" mono "$@"
  fi
}
