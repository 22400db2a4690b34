/*
 * Supplies the address of the right-hand frame through GetUrl, taking it from the Url query
 * parameter; the load handler does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessEntities;

public partial class StudentCenter_Index : System.Web.UI.Page 
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// 获取Right框架地址
    /// </summary>
    /// <returns></returns>
    protected string GetUrl()
    {
        string url = Request.QueryString["Url"];
        // A missing or empty Url parameter falls back to right.aspx, and any other value is
        // returned unchanged.
        if (string.IsNullOrEmpty(url))
            url = "right.aspx";
        return url;
    }
}
