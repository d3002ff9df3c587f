#!/usr/bin/env bash
# Starts the site with start.sh, checks its pages with curl and stops it again.
cd "$(dirname "$0")/.."
U=http://127.0.0.1:8080 J=$(mktemp) passed=0 failed=0
setsid ./start.sh > /tmp/uiproccess-site.log 2>&1 &
site=$!
trap 'kill -- -$site; rm -f "$J"' EXIT
for i in $(seq 120); do curl -sf -o /dev/null $U/ && break; sleep 1; done
check() {
    if [[ "$2" == *"$3"* ]]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: $2"; fi
}
check "English" "$(curl -s -H 'Accept-Language: en-US,en;q=0.9' $U/)" "<body>en</body>"
check "Arabic" "$(curl -s -H 'Accept-Language: ar-SA' $U/)" "<body>ar</body>"
check "Turkish" "$(curl -s -H 'Accept-Language: de-DE' $U/)" "<body>tr</body>"

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
