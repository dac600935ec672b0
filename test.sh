#!/bin/bash
# Starts the application and tests its jobs through it; replaces test types 1 and 2's parameters.
cd "$(dirname "$0")" && bash start.sh > /dev/null || exit 1
mariadb program -e "DELETE FROM tbTestParaMaster WHERE TestTypeID IN (1, 2); INSERT INTO tbTestParaMaster
  (TestTypeID, ParaNm, MinValue, \`MaxValue\`) VALUES (1, 'Haemoglobin', '12', '16'), (1, 'Glucose', '70', '110'), (2, 'Sodium', '1', '2')"
U=http://localhost:8080 J=$(mktemp) passed=0 failed=0
t() { if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }
to_login() { [[ $(curl -s -b $J "$@" -o /dev/null -w "%{redirect_url}" "$U/frmParaList.aspx") == */frmLogin.aspx ]]; }
hidden() { grep -o "id=\"$1\" value=\"[^\"]*" <<< "$P" | cut -d'"' -f4; }

t "gate: no session" to_login
curl -s -c $J "$U/frmLogin.aspx?UserId=1" > /dev/null
t "gate: postback, no UserRole" 'to_login -d x=1'
curl -s -c $J "$U/frmLogin.aspx?UserId=1&UserRole=Admin" > /dev/null
P=$(curl -s -b $J "$U/frmParaList.aspx?TestType=1")
t "list" '[[ $P == *"<td>Haemoglobin</td><td>12</td><td>16</td>"* && $P == *"<td>Glucose</td><td>70</td><td>110</td>"* && $P != *Sodium* && $(grep -c checkbox <<< "$P") == 2 ]]'
t "cancel" '[[ $P == *"name=\"btnCancel\" value=\"Cancel\" onclick=\"self.close();return false;\""* ]]'
CHK=$(grep -o 'name="[^"]*" /></td><td>[0-9]*</td><td>Glucose' <<< "$P" | cut -d'"' -f2)
R=$(curl -s -b $J "$U/frmParaList.aspx?TestType=1" --data-urlencode "__VIEWSTATE=$(hidden __VIEWSTATE)" \
  --data-urlencode "__EVENTVALIDATION=$(hidden __EVENTVALIDATION)" --data-urlencode "$CHK=on" -d btnSavePara=Save)
t "save: script" '[[ $R == *"window.opener.location.reload();self.close();"* ]]'
E=$(curl -s -b $J "$U/frmExample.aspx")
t "save: ticked row only" '[[ $E =~ "<td>1</td><td>"[0-9]+"</td><td>Glucose</td><td>70</td><td>110</td><td>&nbsp;</td><td>&nbsp;</td>" && $E != *Haemoglobin* ]]'
echo "$passed passed, $failed failed"
[ $failed == 0 ]
