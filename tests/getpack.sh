#!/usr/bin/env bash
# Starts the service as `make start` does and calls GetPack over SOAP as a client would.
setsid make start > /dev/null 2>&1 & pid=$!
trap 'kill -- -$pid' EXIT
url=http://127.0.0.1:8080/PicrossNetUpdate.asmx
call() {
  curl -s -H 'Content-Type: text/xml' -H 'SOAPAction: "http://tempuri.org/GetPack"' --data "<?xml version=\"1.0\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><GetPack xmlns=\"http://tempuri.org/\"><id>$1</id><version>$2</version></GetPack></soap:Body></soap:Envelope>" $url |
    sed -n 's:.*<GetPackResult>\(.*\)</GetPackResult>.*:\1:p'
}
for i in $(seq 60); do curl -sf -o /dev/null "$url?wsdl" && break; sleep 1; done
pass=0 fail=0
check() { if [ "$2" = "$3" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1: got '$2', want '$3'"; fi; }
version=$(head -n 1 src/version.txt)
check "older version gets pack.pk" "$(call YOUR_ACCESS_KEY $((version - 1)))" "$(base64 -w 0 src/pack.pk)"
check "same version gets a zero byte" "$(call YOUR_ACCESS_KEY $version)" AA==
check "wrong key gets a zero byte" "$(call wrong $((version - 1)))" AA==
echo "$pass passed, $fail failed"
[ $fail = 0 ]
