#!/bin/bash
# Re-makes the virtual USB keys (key.json + sign.pfx/enc.pfx, password 123456) with openssl:
# stubs/usbkey/sample and tests/data/keys/{expired,longvalid,rsa1024,jssl,sqggzy}. The signing certificates keep the
# serials that the CA stand-in's records ("certs" in stubs/Backend/seed.json) hold.
set -e
cd "$(dirname "$0")/../.."
T=$(mktemp -d); trap 'rm -rf "$T"' EXIT
SUBJ="/C=CN/O=江苏测试科技有限公司/OU=jshr/CN=051@N91320000MA1TEST01X@江苏测试科技有限公司@0000000001"
PNG="iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAQAAAC1HAwCAAAAC0lEQVR42mNkYAAAAAYAAjCB0C8AAAAASUVORK5CYII="
cat > "$T/ca.cnf" <<EOF
[ca]
default_ca=d
[d]
database=$T/index.txt
new_certs_dir=$T
serial=$T/serial
default_md=sha256
policy=p
unique_subject=no
[p]
C=optional
O=optional
OU=optional
CN=supplied
[ca_ext]
basicConstraints=critical,CA:true
keyUsage=critical,keyCertSign,cRLSign
[sign]
keyUsage=critical,digitalSignature,nonRepudiation
[enc]
keyUsage=critical,keyEncipherment,dataEncipherment
EOF
touch "$T/index.txt"
ca() { echo "${SERIAL:-$(openssl rand -hex 8)}" > "$T/serial"; openssl ca -batch -config "$T/ca.cnf" -preserveDN -utf8 -notext "$@" 2>/dev/null; }
openssl req -new -newkey rsa:2048 -nodes -keyout "$T/ca.key" -out "$T/ca.csr" -subj "/C=CN/O=China Financial Certification Authority/CN=CFCA TEST OCA1" 2>/dev/null
ca -selfsign -keyfile "$T/ca.key" -in "$T/ca.csr" -out "$T/ca.pem" -extensions ca_ext -startdate 20200101000000Z -enddate 20401231000000Z
# key DIR KEYNO BITS NOTBEFORE NOTAFTER SIGNSERIAL
key() {
  mkdir -p "$1"
  for u in sign enc; do
    s=; [ $u = sign ] && s=$6
    openssl req -new -newkey rsa:$3 -nodes -keyout "$T/k.pem" -out "$T/r.csr" -utf8 -subj "$SUBJ" 2>/dev/null
    SERIAL=$s ca -cert "$T/ca.pem" -keyfile "$T/ca.key" -in "$T/r.csr" -out "$T/c.pem" -extensions $u -startdate $4 -enddate $5
    openssl pkcs12 -export -in "$T/c.pem" -inkey "$T/k.pem" -out "$1/$u.pfx" -passout pass:123456 \
      -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
  done
  cat > "$1/key.json" <<EOF
{ "vid":"1EA8", "pid":"C001", "keyNo":"$2", "deviceSN":"$2",
  "cspName":"HSIC SKF CSP For HD Provider",
  "certs":[{"file":"sign.pfx","password":"123456","usage":32},{"file":"enc.pfx","password":"123456","usage":16}],
  "seal":{"projectname":"江苏测试项目","serial":"$2","sealinfo":[{"sealname":"1-公章","sealdata":"$PNG","sealtime":"2027-12-31"},{"sealname":"2-法定代表人印鉴","sealdata":"$PNG","sealtime":"2027-12-31"}]},
  "sealRecords":{"JSGGZY":"$2@@@江苏测试项目@@@江苏测试科技有限公司","TALVARIA":"$2@@@苏备案2026001号@@@江苏测试科技有限公司"} }
EOF
}
key stubs/usbkey/sample HD2026000001 2048 20250301000000Z 20270228235959Z 55EEC8C677B52230
key tests/data/keys/expired HD2026000002 2048 20240101000000Z 20260101000000Z 3A4B7B98C81FA935
key tests/data/keys/longvalid HD2026000003 2048 20260101000000Z 20360101000000Z 737BD52343BEA524
key tests/data/keys/rsa1024 HD2026000004 1024 20250301000000Z 20270228235959Z E47E147363B65F3B
# keys whose subject is not this CA's OU: water-conservancy deferral (jssldzztb) and key replacement instead (sqggzy)
SUBJ="/C=CN/O=江苏测试科技有限公司/OU=jssldzztb/CN=051@N91320000MA1TEST01X@江苏测试科技有限公司@0000000001"
key tests/data/keys/jssl HD2026000005 2048 20250301000000Z 20270228235959Z B0FBFAF7B3D8D0E9
SUBJ="/C=CN/O=江苏测试科技有限公司/OU=sqggzy/CN=051@N91320000MA1TEST01X@江苏测试科技有限公司@0000000001"
key tests/data/keys/sqggzy HD2026000006 2048 20250301000000Z 20270228235959Z 454592DEC71B2DA7
