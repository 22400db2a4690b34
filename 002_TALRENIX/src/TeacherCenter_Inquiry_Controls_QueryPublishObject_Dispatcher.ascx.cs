/*
 * Reads ResourceType and QueryID from the query string and forwards the request, with its whole
 * query string, to a page under ControlsPath. An r2 resource goes to a page named after its type;
 * all others go to Rx.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;

public class TeacherCenter_Inquiry_Controls_QueryPublishObject_Dispatcher : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string resourceType = null;
        int queryID = 0;

        try
        {
            resourceType = Request.QueryString["ResourceType"];
            queryID = Convert.ToInt32(Request.QueryString["QueryID"]);
            // An empty ResourceType, a non-numeric QueryID and a negative QueryID all surface as
            // one generic exception. A missing QueryID converts to 0 and passes.
            if (string.IsNullOrEmpty(resourceType) || queryID < 0)
            {
                throw new ArgumentException();
            }
        }
        catch
        {
            throw new Exception("页面参数无效！");
        }

        // Keeps everything from "?" onward so the target page receives the same parameters.
        string par = Request.RawUrl.Substring(Request.RawUrl.IndexOf("?"));

        if (resourceType.ToLower() == "r2")
        {
            Response.Redirect(string.Format("{2}/{0}.aspx{1}", resourceType, par, ControlsPath));
        }
        else
        {
            Response.Redirect(string.Format("{1}/Rx.aspx{0}", par, ControlsPath));
        }
    }

    public string ControlsPath
    {
        get
        {
            if (this.ViewState["ControlsPath"] == null)
            {
                this.ViewState["ControlsPath"] = @"~/TeacherCenter/Inquiry/Tb_r_QueryPublishObject/Controlers";
            }

            return this.ViewState["ControlsPath"].ToString();
        }
        set
        {
            this.ViewState["ControlsPath"] = value;
        }
    }
}
