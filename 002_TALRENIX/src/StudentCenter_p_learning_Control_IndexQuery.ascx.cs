/*
 * Links to the first currently open inquiry published for a fixed resource, or hides the link when
 * there is none. Page_Load fetches the queries for that resource type and code and keeps those
 * with Status 1 whose begin and end times bracket the current time. The View.aspx URL is built
 * from the first query kept.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessEntities.Course;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Inquiry;

public partial class StudentCenter_p_learning_Control_IndexQuery : System.Web.UI.UserControl
{
    private const string ViewURLFormat = "~/Inquiry/View.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";
    private const string ResourceCode = "A660BD8A-C44C-407D-AB30-5D8993D899EB";
    private const string ResourceType = "R3";
    protected string strServerUrl = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        List<Tb_e_Query> Queries = new Tb_r_QueryPublishObjectLogic().GetQueryListByResource(ResourceType, ResourceCode, false);
        List<Tb_e_Query> list = new List<Tb_e_Query>();
        foreach (Tb_e_Query query in Queries)
        {
            if (query.Status == 1 && query.EndTime > DateTime.Now && query.BeginTime < DateTime.Now)
            {
                list.Add(query);
            }
        }
        if (list.Count > 0)
        {
            // The leading ~ is replaced with the application path, e.g. QueryID 7 gives AppPath +
            // "/Inquiry/View.aspx?QueryID=7&ResourceType=R3&ResourceCode=" followed by the
            // resource code.
            strServerUrl = string.Format(ViewURLFormat, list[0].QueryID, ResourceType, ResourceCode).Replace("~", WebUtility.AppPath);
            HyperLink2.NavigateUrl = strServerUrl;
        }
        else
        {
            HyperLink2.Visible = false;
        }
    }
}
