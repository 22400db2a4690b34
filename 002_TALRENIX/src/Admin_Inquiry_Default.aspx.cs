/*
 * Configures the inquiry query-manager control on every load. It sets the logged-in
 * administrator's login name as the creator and builds a return URL back to this page that carries
 * the incoming ResourceType. It also sets fixed app-relative paths for the manager pages, the
 * publish dispatcher and the preview page. The preview goes through InterFace.aspx, which reads
 * everything after "?url=" as its target.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic;
using ICSharpCode.SharpZipLib.Zip;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry;


public partial class Admin_Inquiry_Default : TALRENIX.LMS.WebBase.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Tb_e_QueryManager1.CreatorName = WebSession.Administrator.LoginName;
        // ResourceType is inserted as received, so a request without it yields a return URL ending
        // in "ResourceType=" and a null ResourceType on the control.
        this.Tb_e_QueryManager1.ReturnUrl = string.Format(
            "~/Admin/Inquiry/Default.aspx?ResourceType={0}",
            Request.QueryString["ResourceType"]);
        this.Tb_e_QueryManager1.QueryManagerPath = "~/Admin/Inquiry";
        this.Tb_e_QueryManager1.PublishDispatcherPath = "~/Admin/Inquiry/Tb_r_QueryPublishObject";
        this.Tb_e_QueryManager1.ResourceType = Request.QueryString["ResourceType"];
        this.Tb_e_QueryManager1.InquiryPreViewUrl = "~/Admin/Inquiry/InterFace.aspx?url=~/Inquiry/View.aspx";
    }
}
