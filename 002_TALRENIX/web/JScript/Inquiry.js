// Inquiry.js: the questionnaire view's result button (Inquiry/Controls/view.ascx): it opens the statistics of the
// questionnaire, Inquiry/StatResult.aspx, for the questionnaire, resource type and resource code of the view.
function ViewStatResult() {
    var query = {};
    location.search.replace(/[?&]([^=&]+)=([^&]*)/g, function (all, name, value) { query[name.toLowerCase()] = value; });
    location.href = 'StatResult.aspx?QueryID=' + (query.queryid || '') + '&ResourceType=' + (query.resourcetype || '') +
        '&ResourceCode=' + (query.resourcecode || '');
}
