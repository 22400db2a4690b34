/*
 * Lets a teacher pick a course within an exam batch and view its exam plan. The first request
 * reads BatchID from the query string, puts it and the session teacher's id into labels, and fills
 * the CourseID list for that teacher and batch. Later postbacks read the batch back from the
 * label. Without BatchID, the query button is disabled.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.TeacherQuery;

using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_StudentExam_StudentExamInfo : BasePage
{
    #region PageLoad
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["BatchID"] != null)
            {
                // The label carries the batch id across postbacks, and btnQuery_Click converts it
                // back. It must therefore be numeric, or Convert.ToInt32 throws FormatException.
                lblBatchID.Text = Server.HtmlEncode(Request.QueryString["BatchID"]);
                lblTeacherID.Text = WebSession.Teacher.TeacherID.ToString();
                int iBatchID = Convert.ToInt32(lblBatchID.Text);
                int iTeacherID = Convert.ToInt32(lblTeacherID.Text);
                initCourse(iTeacherID, iBatchID);                              
            }
            else
            {
                btnQuery.Enabled = false;
            }
        }

        
    }
    #endregion

    #region 课程绑定
    private void initCourse(int iTeacherID, int iBatchID)
    {
        TeacherQueryLogic objTeacherQueryLogic = new TeacherQueryLogic();
        CourseID.DataSource = objTeacherQueryLogic.GetCourseListByExamBatchID(iTeacherID, iBatchID);
        CourseID.DataValueField = "CourseID";
        CourseID.DataTextField = "CourseName";
        CourseID.DataBind();
    }
    #endregion

    

    #region 查询按钮click
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        int iBatchID = Convert.ToInt32(lblBatchID.Text);
        // If no courses were bound, SelectedValue is an empty string and Convert.ToInt32 throws
        // FormatException.
        int iCourseID = Convert.ToInt32(CourseID.SelectedValue);
        GridViewDisplay(iBatchID, iCourseID);
    }

    private void GridViewDisplay(int iBatchID, int iCourseID)
    {
        TeacherQueryLogic objTeacherQueryLogic = new TeacherQueryLogic();
        gwExamPlan.DataSource = objTeacherQueryLogic.GetExamPlanByExamCourse(iBatchID, iCourseID);
        gwExamPlan.DataBind();
    }
    #endregion

    #region 返回按钮click
    protected void btnBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("ExamBatchList.aspx");
    }
    #endregion
}
