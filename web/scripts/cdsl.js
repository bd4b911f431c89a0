// Client script the pages share: sign-off, frame height and the look-up list while typing.
var cdslRoot = (function () { var s = document.getElementsByTagName('script'); return s[s.length - 1].src.replace(/scripts\/cdsl\.js.*$/, ''); })();
function SignOff() { window.top.location.href = cdslRoot + 'Default.aspx'; }
function height() {
    if (window.frameElement) window.frameElement.style.height = Math.max(document.body.scrollHeight, 350) + 'px';
}
function Height(min, max) { height(); }
// Runs the "$"-joined look-up query with what was typed; picking a row fills the box and its
// <id>_hidden field.
function CallAjax(box, handler, e, query) {
    var list = document.getElementById(box.id + '_list');
    if (!list) {
        list = document.createElement('div');
        list.id = box.id + '_list';
        list.className = 'ajaxlist';
        box.parentNode.insertBefore(list, box.nextSibling);
    }
    if (box.value == '') { list.innerHTML = ''; return; }
    var req = new XMLHttpRequest();
    req.open('POST', cdslRoot + handler + '.ashx');
    req.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
    req.onload = function () {
        var rows = JSON.parse(req.responseText);
        list.innerHTML = '';
        rows.forEach(function (row) {
            var item = document.createElement('div');
            item.textContent = row[0];
            item.onclick = function () {
                box.value = row[0];
                var hidden = document.getElementById(box.id + '_hidden');
                if (hidden) hidden.value = row[1];
                list.innerHTML = '';
            };
            list.appendChild(item);
        });
    };
    req.send('query=' + encodeURIComponent(query) + '&letter=' + encodeURIComponent(box.value));
}
