#!/usr/bin/env bash
# ./run.sh       installs what is missing, builds and serves the site on http://127.0.0.1:${PORT:-8080}/
# ./run.sh test  the same on a spare port, runs HC.Web.Tests against it, then stops it
set -euo pipefail
cd "$(dirname "$0")"
top=$PWD
mode=${1:-start}

need=()
for p in mono-fastcgi-server4 mono-mcs libmono-microsoft-web-infrastructure1.0-cil libmono-webmatrix-data4.0-cil nginx; do
  dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

# The pages' third-party script and style (HC.Web/package.json), served from /node_modules/.
if [ ! -d HC.Web/node_modules ]; then
  if ! command -v npm >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq nodejs npm >/dev/null
  fi
  (cd HC.Web && npm ci --no-audit --no-fund)
fi

dotnet build HC.Web/HC.Web.csproj -nologo -v q

if [ "$mode" = test ]; then
  port=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
else
  port=${PORT:-8080}
fi
fcgi=$((port + 1000))
run=$(mktemp -d /tmp/hc-run.XXXXXX)
mkdir -p "$run/logs"
cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/logs/error.log;
events { worker_connections 64; }
http {
  access_log $run/logs/access.log;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  uwsgi_temp_path $run/uwsgi;
  scgi_temp_path $run/scgi;
  server {
    listen 127.0.0.1:$port;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$fcgi;
    }
  }
}
CONF

# The site writes its run-time data (saved settings, the stand-in's working copy) to HC.Web/App_Data/Run,
# which git ignores; a test run starts on fresh data of its own.
if [ "$mode" = test ]; then export HC_DATA_DIR=$run/data; fi
fastcgi-mono-server4 /applications=/:"$top/HC.Web" /socket=tcp:127.0.0.1:$fcgi > "$run/logs/mono.log" 2>&1 &
mono_pid=$!
nginx -c "$run/nginx.conf" -p "$run" -g 'daemon off;' &
nginx_pid=$!
stop() { kill $nginx_pid $mono_pid 2>/dev/null || true; wait 2>/dev/null || true; }
trap stop EXIT

url=http://127.0.0.1:$port
for i in $(seq 1 120); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "$url/AmazonVm/AddKeyValuePair" || true)
  [ "$code" = 200 ] && break
  sleep 1
done
echo "site: $url/ (logs in $run/logs)"

if [ "$mode" = test ]; then
  HC_URL=$url dotnet test HC.Web.Tests/HC.Web.Tests.csproj -nologo
else
  wait $mono_pid
fi
