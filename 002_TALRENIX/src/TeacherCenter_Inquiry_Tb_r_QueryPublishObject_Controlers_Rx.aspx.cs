/*
 * Requires a ResourceType parameter and a QueryID that passes the natural-number range check. R1_1
 * gets the current administrator as creator and a return address built from that ResourceType.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_Inquiry_Tb_r_QueryPublishObject_Controlers_Rx : BasePage
{
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[] { 
                RequestParameter.CreateDefaultRequestParameter("ResourceType"), 
                RequestParameter.CreateRangeRequestParameter("QueryID",RequestParameter.NaturalInt32RangeVerify) 
                };
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        R1_1.CreatorName = WebSession.Administrator.LoginName;
        // For example, ResourceType=R4 gives ~/Admin/Inquiry/Default.aspx?ResourceType=R4.
        R1_1.ReturnUrl = string.Format("~/Admin/Inquiry/Default.aspx?ResourceType={0}",
            Request.QueryString["ResourceType"]);
        R1_1.IsUseInterFaceRedirect = true;
    }
}
