/*
 * Code-behind for the student exercise detail page; its load handler is empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>
/// 学生作业详情页面
/// </summary>
public partial class StudentCenter_OnLineJob_StudentCourseExerciseTest : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
