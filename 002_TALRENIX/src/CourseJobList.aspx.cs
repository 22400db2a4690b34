/*
 * Sends the teacher on to the page named by the clicked link button, passing the logged-in
 * teacher's ID in the query string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_TeacherQuery_CourseJob_CourseJobList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {    }
   
    protected void LinkButton_Click(object sender, EventArgs e)
    {
       
        LinkButton btn = sender as LinkButton;        
        // The ID is joined with "?", so the target's PostBackUrl is expected to carry no query
        // string of its own.
        Response.Redirect(btn.PostBackUrl + "?TeacherID=" + WebSession.Teacher.TeacherID);
    }

   
}
