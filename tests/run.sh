#!/usr/bin/env bash
# End-to-end tests: starts the site as start.sh does, seeds the Events table and drives each job over HTTP
# as a browser posts back. Prints 'N passed, N failed' last.
cd "$(dirname "$0")/.."
URL=http://127.0.0.1:8080/Admin/AdminPictureMaster.aspx
./start.sh &
trap 'kill $!; wait' EXIT
for i in $(seq 300); do [ "$(curl -s -o /dev/null -w '%{http_code}' $URL)" = 200 ] && break; sleep 1; done
sql() { PGPASSWORD=alravan psql -h 127.0.0.1 -U alravan -tAc "$1"; }
seed() { sql "TRUNCATE Events RESTART IDENTITY; INSERT INTO Events (EventTitle) VALUES ('Tom & Jerry');
  INSERT INTO Events (EventTitle) SELECT 'Event ' || n FROM generate_series(2, 12) n" >/dev/null; }
get() { page=$(curl -s -i $URL); }
hidden() { grep -o "id=\"$1\" value=\"[^\"]*\"" <<<"$page" | sed 's/.*value="//; s/"$//'; }
# Posts the form of the last page fetched, with the given fields added.
post() {
  local args=(--data-urlencode "__VIEWSTATE=$(hidden __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(hidden __EVENTVALIDATION)")
  for field; do args+=(--data-urlencode "$field"); done
  page=$(curl -s -i "${args[@]}" $URL)
}
target() { grep -o "__doPostBack(&#39;[^&]*$1&#39;" <<<"$page" | sed -n "${2:-1}s/__doPostBack(&#39;//; ${2:-1}s/&#39;//p"; }
titles() { grep -o '">[^<]*</a>' <<<"$page" | grep -o '>[^<]*<' | tr -d '<>' | paste -sd,; }
location() { grep -i '^Location:' <<<"$page" | tr -d '\r'; }
passed=0 failed=0
check() { if [ "$1" = 0 ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $2"; fi; }

seed; get
[[ $page == "HTTP/1.1 200"* && $page == *'Event & Picture Master'* && $(titles) == "Tom & Jerry,$(seq -s, -f 'Event %g' 2 10),2" ]]
check $? "list: heading and the first 10 events"

seed; get; post __EVENTTARGET="$(target GrdEvent)" __EVENTARGUMENT='Page$2'
[[ $(titles) == "Event 11,Event 12,1" ]]
check $? "page 2 shows the last 2 events"

seed; get; post __EVENTTARGET="$(target LnkEvent)"
[[ $page == "HTTP/1.1 302"* && $(location) == *'/Admin/AddPictures.aspx?EventID=1&EventTitle=Tom+%26+Jerry' ]]
check $? "open: redirect with EventID and the url-encoded title"

seed; get; button=$(target LnkEvent 2); button=${button/LnkEvent/imgbtn1}
post "$button.x=5" "$button.y=5"
[[ $(titles) == "Tom & Jerry,$(seq -s, -f 'Event %g' 3 11),2" && $(sql "SELECT count(*), count(*) FILTER (WHERE EventID = 2) FROM Events") == "11|0" ]]
check $? "delete: event 2 gone from the grid and the table"

get; post 'ctl00$btnAdd=Add'
[[ $(location) == *'/Admin/AddPictures.aspx?EventID=0' ]]
check $? "toolbar Add redirects to a new event"

get; post 'ctl00$btnCancel=Cancel'
[[ $(location) == *'/Admin/Default.aspx' ]]
check $? "toolbar Cancel redirects to the admin home"

sql "TRUNCATE Events" >/dev/null; get
[[ $page == "HTTP/1.1 200"* && $page == *'Event & Picture Master'* && $(titles) == "" ]]
check $? "list on an empty table"

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
