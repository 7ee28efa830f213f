#!/usr/bin/env bash
# Makes the SMTP stand-in's certificate for localhost (cert/localhost.pem, cert/localhost-key.pem)
# and has this machine trust it, so that MailKit's own certificate check passes. Run as root.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p cert
if [ ! -f cert/localhost.pem ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 365 -subj "/CN=localhost" \
    -addext "subjectAltName=DNS:localhost" \
    -keyout cert/localhost-key.pem -out cert/localhost.pem 2>/dev/null
fi
cp cert/localhost.pem /usr/local/share/ca-certificates/evtedex-smtp-standin.crt
update-ca-certificates >/dev/null
