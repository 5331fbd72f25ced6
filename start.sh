#!/bin/bash
# Builds and serves the page on http://127.0.0.1:8080/, with the SMTP stand-in; Ctrl-C stops all.
set -e
cd "$(dirname "$0")"
dotnet build src
mkdir -p run
[ -f run/cert.pem ] || openssl req -x509 -newkey rsa:2048 -nodes -subj /CN=localhost/O=$(date +%s) -addext subjectAltName=DNS:localhost -keyout run/key.pem -out run/cert.pem
cert-sync --user run/cert.pem
trap 'kill 0' EXIT
/usr/bin/python3 stubs/smtp.py run/cert.pem run/key.pem run/mail &
SMTP_HOST=localhost fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD/" -c nginx.conf
