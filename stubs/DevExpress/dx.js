// Stand-in for the DevExpress client objects (commercial, not served): one object per control,
// named by its id, with only the members the pages' scripts call.
function dxInit(root) {
    var els = (root || document).querySelectorAll('[data-dx]');
    for (var i = 0; i < els.length; i++) dxCreate(els[i]);
}
function dxCreate(el) {
    var o = { el: el, uid: el.getAttribute('data-dxid'), kind: el.getAttribute('data-dx'), events: {} };
    var ev = JSON.parse(el.getAttribute('data-dxevents') || '{}');
    for (var k in ev) if (ev[k]) o.events[k] = eval('(' + ev[k] + ')');
    var props = JSON.parse(el.getAttribute('data-dxprops') || '{}');
    for (var p in props) o[p] = props[p];
    o.GetValue = function () {
        if (o.kind == 'check') return el.checked;
        if (o.kind == 'date') return el.value ? new Date(el.value + 'T00:00:00') : null;
        if (o.kind == 'combo') return el.selectedIndex < 0 ? null : el.value;
        return el.value;
    };
    o.SetValue = function (v) {
        if (o.kind == 'check') el.checked = !!v;
        else if (o.kind == 'date') el.previousSibling.value = el.value = v ? v.getFullYear() + '-' + ('0' + (v.getMonth() + 1)).slice(-2) + '-' + ('0' + v.getDate()).slice(-2) : '';
        else el.value = v == null ? '' : v;
    };
    o.PerformCallback = function (arg) {
        if (typeof WebForm_InitCallback == 'function' && typeof __theFormPostData != 'undefined') {
            __theFormPostData = ''; __theFormPostCollection = []; WebForm_InitCallback();
        }
        WebForm_DoCallback(o.uid, arg == null ? '' : String(arg), dxCallbackDone, o, dxCallbackError, true);
    };
    o.Show = function () { el.style.display = 'block'; };
    o.Hide = function () { el.style.display = 'none'; };
    o.SetContentUrl = function (url) {
        var f = el.querySelector('iframe');
        if (!f) { f = document.createElement('iframe'); f.style.cssText = 'width:900px;height:500px;border:0'; el.appendChild(f); }
        f.src = url;
    };
    el.onclick = function (e) {
        var t = e.target;
        if (t.getAttribute && t.getAttribute('data-dxclose')) o.Hide();
        var group = el.getAttribute('data-dxgroup');
        if (group) {
            var radios = document.querySelectorAll('[data-dxgroup="' + group + '"]');
            for (var r = 0; r < radios.length; r++) if (radios[r] != el) radios[r].checked = false;
        }
        if (o.kind == 'button' && o.events.Click) o.events.Click(o, {});
        if (o.kind == 'grid' && t.getAttribute && t.getAttribute('data-dxkey') != null) {
            var keys = [], boxes = el.querySelectorAll('input[data-dxkey]');
            for (var i = 0; i < boxes.length; i++) if (boxes[i].checked) keys.push(boxes[i].getAttribute('data-dxkey'));
            el.querySelector('input[name="' + o.uid + '$sel"]').value = keys.join(',');
        }
    };
    el.onchange = function (e) {
        if (o.kind == 'date') el.previousSibling.value = el.value;
        if (o.kind == 'grid' && e.target.getAttribute('data-dxfilter')) o.PerformCallback('\u0001filter');
        if (o.events.ValueChanged) o.events.ValueChanged(o, {});
    };
    window[el.getAttribute('data-dxname')] = o;
    return o;
}
// Applied after Mono's callback loop has let go of this request, so a handler may call back again.
function dxCallbackDone(result, o) {
    setTimeout(function () {
        var r = JSON.parse(result);
        o.el.innerHTML = r.html;
        for (var k in r.props) o[k] = r.props[k];
        dxInit(o.el);
        if (o.events.EndCallback) o.events.EndCallback(o, {});
    }, 0);
}
function dxCallbackError(message) { alert(message); }
if (document.readyState == 'loading') document.addEventListener('DOMContentLoaded', function () { dxInit(); });
else dxInit();
