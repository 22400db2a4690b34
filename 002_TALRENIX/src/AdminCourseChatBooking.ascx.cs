using System;
using System.Collections;
using System.Web.UI;
using TALRENIX.LMS.BusinessLogic.Chat;
using TALRENIX.LMS.Controls.Public;

/// <summary>
/// The chat plans that match Filter, a page at a time, each with links to its edit and view
/// pages (EditUrl and ViewUrl, given the plan as ChatPlanID).
/// </summary>
public partial class Admin_Chat_Controls_CourseChatBooking : System.Web.UI.UserControl
{
    private static readonly Tb_e_ChatPlanLogic chatPlanLogic = new Tb_e_ChatPlanLogic();

    public string EditUrl
    {
        get { return (string)ViewState["EditUrl"]; }
        set { ViewState["EditUrl"] = value; }
    }

    public string ViewUrl
    {
        get { return (string)ViewState["ViewUrl"]; }
        set { ViewState["ViewUrl"] = value; }
    }

    /// <summary>
    /// The conditions of the plans, each starting with "and"; setting it queries again from the
    /// first page.
    /// </summary>
    public string Filter
    {
        get { return (string)ViewState["Filter"] ?? ""; }
        set
        {
            ViewState["Filter"] = value;
            PageSet1.QueryChange();
        }
    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        PageSet1.pageInit(gvChatPlan, QueryData);
    }

    private IList QueryData(int pageIndex, int pageSize, out int total)
    {
        return new PageDataSourceProvider(chatPlanLogic.GetPagedList((pageIndex - 1) * pageSize, pageSize, "", Filter, out total), pageIndex, pageSize).PageDataSource;
    }

    protected string GetPlanUrl(string url, object chatPlanID)
    {
        return string.Format("{0}?ChatPlanID={1}", ResolveUrl(url), chatPlanID);
    }
}
