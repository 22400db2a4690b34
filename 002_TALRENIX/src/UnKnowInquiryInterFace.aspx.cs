/*
 * Entry page for anonymous inquiry access. It resolves the resource type and code for the inquiry
 * view, then hands the user name and target URL to the interface control, which sets up the
 * session and redirects.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;

public partial class Inquiry_UnKnowInquiryInterFace : TALRENIX.LMS.WebBase.BasePage
{
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            RequestParameter[] args = new RequestParameter[1];
            // qid must pass the base page's positive Int32 range check.
            args[0] = RequestParameter.CreateRangeRequestParameter("qid", Request.QueryString["qid"], RequestParameter.PositiveInt32RangeVerify);
            return args;

        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Defaults used when ResourceType is absent from the query string.
        string ResourceType = "R1";
        string ResourceCode = "23859035-DD61-4C02-AB27-59190ABBC524";
       
        if (Request.QueryString["ResourceType"]!=null)
        {
            ResourceType=Request.QueryString["ResourceType"];
        }
        // Only "r4", in any case, switches both type and code. Other values pass through unchanged
        // with the default code; for example, "r3" keeps the R1 code.
        if(ResourceType.ToLower()=="r4")
        {
ResourceType="R4";
ResourceCode="ce6796f3-a157-4614-b46a-533268b9b364";
        }

        Interface1.UserName = Request.QueryString["user"];
        // qid is inserted exactly as it appears in the query string.
        Interface1.RedirectUrl = string.Format("~/Inquiry/View.aspx?QueryID={0}" + "&ResourceType={1}" + "&ResourceCode={2}", Request.QueryString["qid"],ResourceType,ResourceCode);
    }
}
