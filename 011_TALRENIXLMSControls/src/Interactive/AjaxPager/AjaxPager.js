// AjaxPager 客户端脚本：以页面回调取得新页的内容并填回分页面板
function Goto(uniqueId, pageIndex, completedHandler, loadingBlockVisible) {
    var panelId = uniqueId.replace(/\$/g, '_');
    if (loadingBlockVisible) {
        var block = document.createElement('div');
        block.className = 'Loading';
        document.getElementById(panelId).appendChild(block);
    }
    WebForm_DoCallback(uniqueId, String(pageIndex), AjaxPager_Callback, { panelId: panelId, handler: completedHandler }, AjaxPager_Callback, true);
}

// 跳转框里输入的页码从 1 开始
function Jumpto(uniqueId, textBoxId, completedHandler, loadingBlockVisible) {
    var pageNum = document.getElementById(textBoxId).value;
    if (pageNum == '') return;
    Goto(uniqueId, parseInt(pageNum, 10) - 1, completedHandler, loadingBlockVisible);
}

function AjaxPager_Callback(result, context) {
    document.getElementById(context.panelId).innerHTML = result;
    if (context.handler) context.handler(result, context.panelId);
}
