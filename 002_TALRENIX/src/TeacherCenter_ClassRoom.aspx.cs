/*
 * Picks the course index control for the Area placeholder by the current teacher's role code.
 * Codes "05" and "07" get CourseIndexRead.ascx, and any other code gets CourseIndex.ascx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_ClassRoom : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // There is no IsPostBack check, so the control is added again on every request, postbacks
        // included.
        switch (WebSession.Teacher.UserRoleCode)
        {
            case "05":
                Area.Controls.Add(this.TemplateControl.LoadControl("~/TeacherCenter/Controls/CourseIndexRead.ascx"));
                break;
            case "07":
                Area.Controls.Add(this.TemplateControl.LoadControl("~/TeacherCenter/Controls/CourseIndexRead.ascx"));
                break;
            default:
                Area.Controls.Add(this.TemplateControl.LoadControl("~/TeacherCenter/Controls/CourseIndex.ascx"));
                break;
        }
    }
}
