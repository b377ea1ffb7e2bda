#!/usr/bin/env bash
# Serves a copy of src/ with a fresh database on its own ports and tries each job of the style pages with curl.
set -u
cd "$(dirname "$0")/.."
PORT=${TEST_PORT:-8090}
tmp=$(mktemp -d)
cp -r src "$tmp/site"
data=$tmp/site/App_Data/PageStyle.db
rm -f "$data"
db() { sqlite3 "$data" "$1"; }
db "$(cat src/App_Data/PageStyle.sql)"
for i in $(seq 1 12); do
    db "INSERT INTO PageStyle (Stylename, StyleUrl, DefaultTemplate, NodeTemplate, ShowImg, IsDefault, istrue)
        VALUES ('style$i', 'url$i', 'default$i.html', 'node$i.html', 'img$i.gif', $((i == 1)), $((i != 2)))"
done
url=http://127.0.0.1:$PORT/manage/Page
serve() {
    setsid env PORT=$PORT SITE="$tmp/site" RUN="$tmp/run" ./start.sh >> "$tmp/start.log" 2>&1 &
    server=$!
    for i in $(seq 60); do
        [ "$(curl -s -o /dev/null -w '%{http_code}' --max-time 120 "$url/PageStyle.aspx")" = 200 ] && break
        sleep 1
    done
}
stop() { kill -- -$server 2>/dev/null; wait; }
trap 'stop; rm -rf "$tmp"' EXIT
serve

flat() { tr -d '\n' | sed 's/> *</></g'; }
get() { curl -s "$url/$1" | flat; }
rows() { grep -o 'menu=edit&sid=' | wc -l; }
field() { sed -n "s/.*name=\"$1\" id=\"$1\" value=\"\([^\"]*\)\".*/\1/p"; }
# Posts the form of page $1 (or the one in $page) back to it with its view state and the fields that follow.
post() {
    local page=${page:-$(get "$1")}
    curl -s "${@:2}" "$url/$1" --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE <<< "$page")" \
        --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION <<< "$page")" | flat
}

test_list_and_paging() {
    local one two
    one=$(get PageStyle.aspx)
    two=$(get "PageStyle.aspx?CurrentPage=2")
    [ "$(rows <<< "$one")" = 10 ] && grep -q '<span id="Allnum">12</span>' <<< "$one" &&
        grep -q '<span id="Nowpage">1</span>/<span id="PageSize">2</span>' <<< "$one" &&
        grep -q '<span id="Downpage"><a href=?Currentpage=2>下一页' <<< "$one" &&
        grep -q '<span id="Nextpage" class="aspNetDisabled">' <<< "$one" &&
        [ "$(rows <<< "$two")" = 2 ] && grep -q 'sid=12"' <<< "$two" &&
        grep -q '<span id="Downpage" class="aspNetDisabled">' <<< "$two"
}

test_page_selector() {
    local two
    two=$(post PageStyle.aspx -d __EVENTTARGET=DropDownList1 -d DropDownList1=2)
    [ "$(rows <<< "$two")" = 2 ] && grep -q '<span id="Nowpage">2</span>' <<< "$two"
}

test_flags() {
    local one
    one=$(get PageStyle.aspx)
    grep -q '<td>1</td><td>style1</td><td>url1</td><td><font color=green>默认</font></td><td><font color=green>启用</font></td>' <<< "$one" &&
        grep -q '<td>2</td><td>style2</td><td>url2</td><td></td><td><font color=red>停用</font></td>' <<< "$one"
}

test_delete() {
    [ "$(curl -s -o /dev/null -w '%{http_code} %{redirect_url}' "$url/PageStyle.aspx?menu=del&id=12")" = "302 $url/PageStyle.aspx" ] &&
        [ "$(db 'SELECT group_concat(id) FROM PageStyle')" = 1,2,3,4,5,6,7,8,9,10,11 ]
}

fields="-d StyleUrl=/skin/new/ -d DefaultTemplate=new.html -d NodeTemplate=node.html -d ShowImg=new.gif -d IsDefault=on"

test_add_as_default() {
    local answer
    answer=$(post AddStyle.aspx -d Stylename=added $fields --data-urlencode Button1=添加风格)
    grep -q "alert('添加成功!');location.href='PageStyle.aspx'" <<< "$answer" &&
        [ "$(db "SELECT id, StyleUrl, DefaultTemplate, NodeTemplate, ShowImg FROM PageStyle WHERE IsDefault = 1")" = "13|/skin/new/|new.html|node.html|new.gif" ] &&
        get "PageStyle.aspx?CurrentPage=2" | grep -q '<td>13</td><td>added</td><td>/skin/new/</td>'
}

test_edit_as_default() {
    local form answer
    form=$(get "AddStyle.aspx?menu=edit&sid=3")
    grep -q '<title>修改黄页风格</title>' <<< "$form" && grep -q 'name="Button1" value="修改风格"' <<< "$form" &&
        grep -q 'value="style3" name="Stylename"' <<< "$form" && grep -q 'value="node3.html" name="NodeTemplate"' <<< "$form" &&
        answer=$(post "AddStyle.aspx?menu=edit&sid=3" -d ID=3 -d Stylename=edited $fields --data-urlencode Button1=修改风格) &&
        grep -q "alert('修改成功!');location.href='PageStyle.aspx'" <<< "$answer" &&
        [ "$(db "SELECT id, Stylename, ShowImg FROM PageStyle WHERE IsDefault = 1")" = "3|edited|new.gif" ] &&
        [ "$(db "SELECT count(*) FROM PageStyle")" = 12 ]
}

test_back() {
    [ "$(post AddStyle.aspx -d Stylename=unsaved $fields --data-urlencode Button2=返回 -o /dev/null -w '%{http_code} %{redirect_url}')" = "302 $url/PageStyle.aspx" ] &&
        [ "$(db "SELECT count(*) FROM PageStyle")" = 12 ]
}

# Last, since it takes the permission away.
test_permission() {
    local page
    page=$(get AddStyle.aspx)
    stop
    sed -i 's/value="PageStyle"/value="Other"/' "$tmp/site/web.config"
    serve
    [ "$(get PageStyle.aspx)" = 没有权限进行此项操作 ] && [ "$(get AddStyle.aspx)" = 没有权限进行此项操作 ] &&
        [ "$(post AddStyle.aspx -d Stylename=denied $fields --data-urlencode Button1=添加风格)" = 没有权限进行此项操作 ] &&
        [ "$(db "SELECT count(*) FROM PageStyle WHERE Stylename = 'denied'")" = 0 ] &&
        curl -sI "$url/AddStyle.aspx" | grep -q 'charset=utf-8'
}

passed=0 failed=0
for t in test_list_and_paging test_page_selector test_flags test_delete test_add_as_default test_edit_as_default test_back test_permission; do
    if $t; then passed=$((passed + 1)); echo "ok $t"; else failed=$((failed + 1)); echo "FAILED $t"; fi
done
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
