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
get() { curl -s -b "$J" -c "$J" -w '%{http_code} %{redirect_url}' "$@"; }
check "English" "$(curl -s -H 'Accept-Language: en-US,en;q=0.9' $U/)" "<body>en</body>"
check "Arabic" "$(curl -s -H 'Accept-Language: ar-SA' $U/)" "<body>ar</body>"
check "Turkish" "$(curl -s -H 'Accept-Language: de-DE' $U/)" "<body>tr</body>"

check "admin guard" "$(get $U/admin/default.aspx)" "302 $U/admin/login.aspx?ReturnURL=%2fadmin%2fdefault.aspx"
form=$(get $U/admin/login.aspx)
check "login form" "$form" 'name="Password"'
check "login form status" "${form: -4}" "200"
field() { grep -o "id=\"$1\" value=\"[^\"]*\"" <<< "$form" | sed 's/.*value="//;s/"$//'; }
signin() {
    get "$U/admin/login.aspx?ReturnURL=/admin/default.aspx" --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" \
        --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" -d UserName=admin -d Login=1 --data-urlencode "Password=$1"
}
check "wrong password" "$(signin wrong)" "Kullanıcı adı veya şifre hatalı."
check "still guarded" "$(get $U/admin/default.aspx)" "302 $U/admin/login.aspx"
check "sign in" "$(signin Degistir-2026)" "302 $U/admin/default.aspx"
check "admin home" "$(get $U/admin/default.aspx)" "admin tr-TR"
check "signed in login" "$(get $U/admin/login.aspx)" "302 $U/admin/default.aspx"
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
