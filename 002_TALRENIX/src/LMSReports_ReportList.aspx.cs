/*
 * The page lists the reports under a tree root through ASP.NET client callbacks instead of
 * postbacks. Page_Load registers a GetReply(arg, ctx) script that sends arg to the server. The
 * framework then calls RaiseCallbackEvent, which writes an HTML table of report links into sb, and
 * after that GetCallbackResult, which returns that text to the client function GetReplyCallback,
 * or to ClientErrorCallback on failure. The sb field is the only state passed between the two
 * callback methods.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.LMSReports;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.LMSReports;
using TALRENIX.LMS.WebBase;


public partial class LMSReports_ReportList : System.Web.UI.Page, System.Web.UI.ICallbackEventHandler
{
    public StringBuilder sb = null;
    protected void Page_Load(object sender, EventArgs e)
    {
        // A browser without callback support fails the whole request, rather than getting a page
        // whose GetReply script could not work.
        if (!Request.Browser.SupportsCallback)
        {
            throw new System.ApplicationException("This browser doesn’t support Client callbacks.");
        }
        // 取得回给Server的引用.
        String cbReference =
            this.Page.ClientScript.GetCallbackEventReference(this,
                                                              "arg", "GetReplyCallback", "ctx", "ClientErrorCallback", false);

        // 建立一个叫GetReply的js function,
        // JS调用此Funciton传递信息给Server端
        String callbackScript;
        callbackScript = "function GetReply(arg, ctx)\r\n" +
                          "                           { " +
                         cbReference +
                          "; }";

        this.Page.ClientScript.RegisterClientScriptBlock(
             this.GetType(),
             "GetReply",
             callbackScript, true);
    }
    #region ICallbackEventHandler Members

    /// <summary>
    /// The argument is expected as "rootGuid,roleModel,reportType", for example "&lt;guid&gt;,0,2".
    /// Empty entries are dropped, so ",," shifts the fields. A bad GUID or a non-numeric part
    /// throws. Each report becomes a row linking to ./Admin/Report.aspx with its URL-encoded
    /// PostUrl, opened in the Main frame.
    /// </summary>
    public void RaiseCallbackEvent(string eventArgument)
    {
        string[] res = eventArgument.Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
        Guid rootID = new Guid(res[0]);
        // 查询旗下列表
        int roleModel = Convert.ToInt16(res[1]);
        if (roleModel==0)
        {
            roleModel = (int)RoleModel.teacher;
        }
        ReportResourceListLogic logic = new ReportResourceListLogic();
        int reportType = Convert.ToInt16(res[2]);
        List<ReportResourceList> reportList = logic.GetReportSourceByRootIdAndRoleID(WebSession.Teacher.UserRoleCode, rootID);
        sb = new StringBuilder();
        sb.Append("<table  width=100% class = TreeViewBady cellpadding=1 cellspacing=1>");
        string temp = "<tr><td width=\"51%\" align=\"left\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"{0}\" target=\"Main\">{1}</a></td></tr>";
        foreach(ReportResourceList reportResource in reportList)
        {
            sb.Append( string.Format(temp,"./Admin/Report.aspx?ReportPath=" + Server.UrlEncode(reportResource.PostUrl),reportResource.SourceName));
        }
    }

    public string GetCallbackResult()
    {
        return sb.ToString();
    }

    #endregion
}
