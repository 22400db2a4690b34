/*
 * Sets the page's add-inquiry link and its embedded list control to use the current course and
 * this page's raw URL as the return address.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class TeacherCenter_Inquiry_Resources_R2_Inquirys:System.Web.UI.Page 
{
    private const string AddQueryURLFormat = "~/TeacherCenter/Inquiry/Tb_e_Query/add.aspx?ResourceType=R2&ResourceCode={0}&ReturnUrl={1}"; 
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // CourseID becomes the ResourceCode parameter, and ResourceType is fixed at R2.
        hy1.NavigateUrl = string.Format(AddQueryURLFormat,Request["CourseID"],
                                                         Request.RawUrl);
        R2_Inquirys1.ReturnUrl = Request.RawUrl; 
    }

    

}
