/*
 * Supplies the address of the page's main content from the query string.
 */
using System;
using System.Web;
using System.Web.UI;
using TALRENIX.LMS.BusinessEntities.User;

public partial class TeacherCenter_index : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    /// <summary>
    /// If Url is missing or empty, it falls back to "right.aspx". Otherwise the value is returned
    /// unchanged.
    /// </summary>
    protected string GetUrl()
    {
        string url = Request.QueryString["Url"];
        if (String.IsNullOrEmpty(url))
        {
            url = "right.aspx";
        }
        return url;
    }
}
