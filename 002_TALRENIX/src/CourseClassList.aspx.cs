/*
 * Lists the course classes for the current student's learning center, one nested CourseClass
 * control per repeater row. Page_Load fetches the classes for the session's center code and binds
 * Repeater1. For each bound item, Repeater1_ItemDataBound copies the text of the lbClassCode and
 * lbClassName labels into the nested control, which then builds its own course list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.OpenCourse;

public partial class StudentCenter_p_learning_CourseClassList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string sCenterCode = string.Empty;

        sCenterCode = TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.LcenterCode;

        DataTable dt = new DataTable();
        OpenCourseLogic ocl = new OpenCourseLogic();
        Repeater1.DataSource = ocl.GetOpenCourseClassList(2, sCenterCode);
        Repeater1.DataBind();
    }
    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

        StudentCenter_p_learning_Control_CourseClass X = (StudentCenter_p_learning_Control_CourseClass)e.Item.FindControl("CourseClass1");

        Label ClassCode = (Label)e.Item.FindControl("lbClassCode");
        Label ClassName = (Label)e.Item.FindControl("lbClassName");

        X.ClassCode = ClassCode.Text;
        X.ClassName = ClassName.Text;

    }
}
