#!/bin/sh
# Starts the site with run.sh and checks each page against stubs/launches.json.
cd "$(dirname "$0")" || exit 1
site=http://127.0.0.1:8080
data=$(mktemp)
cp stubs/launches.json $data
LAUNCHES=$data setsid sh run.sh > run.log 2>&1 &
trap "kill -- -$!; rm $data" EXIT
passed=0 failed=0
check() { # DESCRIPTION: passes when the command before it succeeded
    if [ $? = 0 ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $1"; fi
}
get() { page=$(curl -sf "$site$1"); }
has() { case $page in *"$1"*) ;; *) return 1 ;; esac; }
redirects() { [ "$(curl -s -o /dev/null -w "%{http_code} %{redirect_url}" $site$1)" = "302 $site/" ]; }
for i in $(seq 300); do
    curl -sf -o /dev/null "http://127.0.0.1:8081/launch?next=1" && curl -sf -o /dev/null $site/Home/AboutUs && break
    sleep 1
done

redirects /Home/AboutUs && redirects /Home/Map && redirects /Home/DidYouknow && redirects /Home/getRocketID/2
check "About us, Did you know, the map and a launch by id redirect to the home page before launches are loaded"

get / && has "Atlas V" && ! has "Falcon 9" && has "Dec 12 10:00" && has "Dec 12 12:00" && has "GPS satellite"
check "the home page shows the first launch with a pad, its window and mission"
get /Home/AboutUs && has "Atlas V" && get /Home/DidYouknow && has "Atlas V" && has "GPS satellite"
check "About us and Did you know show the next launch"
get /Home/Map && has '/Home/getRocketID/2">Atlas V' && has "28.56, -80.57" && has "Electron" && ! has "Falcon 9"
check "the map lists each launch with a pad, linked by id, with its coordinates"
get /Home/getRocketID/3 && has "Electron" && has "Dec 14 02:00 to Dec 14 04:00" && has "-39.26, 177.86"
check "a launch by id shows its details"
get /Home/getRocketID/99 && ! has "Dec" && get /Home/RocketPage
check "the rocket page shows with no launch for an unknown id or none"
sed -i s/pads/none/ $data
get / && get /Home/AboutUs && get /Home/DidYouknow
check "the pages show when no loaded launch has a pad"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
