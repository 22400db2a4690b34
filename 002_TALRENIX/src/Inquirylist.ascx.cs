/*
 * Shows a course's inquiry list with a link to add an inquiry for that course, and lets a host
 * control reload the list through RefreshLoadData.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_Controls_Inquirylist : System.Web.UI.UserControl
{
    private const string AddQueryURLFormat = "~/TeacherCenter/Inquiry/Tb_e_Query/add.aspx?ResourceType=R2&ResourceCode={0}&ReturnUrl={1}";
    protected void Page_Load(object sender, EventArgs e)
    {
		// Request looks up CourseID across the query string, form, cookies and server variables.
		// The same "isclose" return value is also handed to the inner list.
		hy1.NavigateUrl = string.Format(AddQueryURLFormat, Request["CourseID"], "isclose");
        R2_Inquirys1.ReturnUrl = "isclose";
    }

    public void RefreshLoadData()
    {
        R2_Inquirys1.RefreshLoadData();
    }
}
