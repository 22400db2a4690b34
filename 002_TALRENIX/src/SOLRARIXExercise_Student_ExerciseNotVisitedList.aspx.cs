/*
 * Lists the logged-in student's exercises in a GridView filled by an ObjectDataSource. The
 * Selecting handler supplies the student code on the first request and cancels the query on
 * postbacks. For each data row, RowDataBound disables the "do homework" link once the end day has
 * passed and looks up the course name, one lookup per row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.WebBase;

public partial class SOLRARIXExercise_Student_ExerciseNotVisitedList : System.Web.UI.Page
{
    protected Content Content1;
    protected GridView gv_StudentHomework;
    protected Label lblCourseName;
    protected Label lb_StartDate;
    protected Label lb_EndDate;
    protected Label lblMaxTimesOfTrying;
    protected Label lblPaperLimitingTime;
    protected HyperLink hl_DoHomework;
    protected LinkButton LinkButton1;
    protected ObjectDataSource ds_StudentHomework;

    protected void Page_Load(object sender, EventArgs e)
    {
  
    }

    /// <summary>
    /// 选择之前事件
    /// 使用登录人的帐号查询作业记录
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ds_StudentHomework_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // On postbacks the select is cancelled, so the data source is queried only on the first
        // request.
        if (!IsPostBack)
        {
            e.InputParameters["StudentCode"] = WebSession.StudentSchoolInfomation.StudentCode;
           
        }
        else
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// gridview数据绑定事件
    /// 设置已过结束时间的作业不可使用“去做作业”链接
    /// 显示课程名称
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gv_StudentHomework_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The cast needs the data source to return Exercise objects; any other row type throws
            // InvalidCastException.
            SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.Exercise exercise = (SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.Exercise)e.Row.DataItem;

            HyperLink hl = (HyperLink)e.Row.FindControl("hl_DoHomework");//设置作业是否可以继续做
            // Same rule as the homework page: an exercise ending on the 10th stays open through
            // the 10th and is disabled from the 11th.
            hl.Enabled = (DateTime.Now.Date > new DateTime(exercise.EndDate.Year, exercise.EndDate.Month, exercise.EndDate.Day, 23, 59, 59)) ? false : true;

            Label lblCourseName = e.Row.FindControl("lblCourseName") as Label;
            lblCourseName.Text = GetCourseNameById(exercise.CourseID);
        }
    }

    /// <summary>
    /// 根据课程编号返回课程名字
    /// </summary>
    /// <param name="courseId"></param>
    /// <returns></returns>
    private string GetCourseNameById(int courseId)
    {
        Tb_e_CourseLogic logic = new Tb_e_CourseLogic();
        return logic.GetCourseNameByCourseID(courseId);
    }
}
