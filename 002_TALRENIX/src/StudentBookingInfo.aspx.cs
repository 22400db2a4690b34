/*
 * Lets the signed-in teacher choose one of their courses in an exam batch and list its booking
 * records. The batch comes from the BatchID query string. The first request fills the course
 * drop-down. btnQuery_Click later reads the batch back from lblBatchID and the course from the
 * drop-down, so the label has to keep its text across postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.TeacherQuery;

public partial class TeacherCenter_StudentExam_StudentBookingInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["BatchID"] != null)
            {
                // The batch ID is kept in lblBatchID because btnQuery_Click reads it from there.
                // Convert.ToInt32 throws on non-numeric query text.
                this.lblBatchID.Text = Request.QueryString["BatchID"];
                this.lblTeacherID.Text = WebSession.Teacher.TeacherID.ToString();
                int BatchID = Convert.ToInt32(this.lblBatchID.Text);
                int TeacherID = Convert.ToInt32(this.lblTeacherID.Text);
                initCourse(TeacherID, BatchID);
            }
            else
            {
                // Without a BatchID there is no batch to query, so the button is disabled.
                this.btnQuery.Enabled = false;
            }
        }
    }

    private void initCourse(int iTeacherID, int iBatchID)
    {
        TeacherQueryLogic logic = new TeacherQueryLogic();
        this.CourseID.DataSource = logic.GetCourseListByExamBatchID(iTeacherID, iBatchID);
        this.CourseID.DataValueField = "CourseID";
        this.CourseID.DataTextField = "CourseName";
        this.CourseID.DataBind();
    }


    protected void btnQuery_Click(object sender, EventArgs e)
    {
        int BatchID = Convert.ToInt32(this.lblBatchID.Text);
        // SelectedValue is empty when the course list has no items, so there is nothing to
        // query.
        if (string.IsNullOrEmpty(this.CourseID.SelectedValue))
        {
            return;
        }
        int CourseID = Convert.ToInt32(this.CourseID.SelectedValue);
        GridViewDisplay(BatchID, CourseID);
    }

    /// <summary>
    /// Binds the booking records for the chosen batch and course to gwExamPlan.
    /// </summary>
    private void GridViewDisplay(int iBatchID,int iCourseID)
    {
        TeacherQueryLogic logic = new TeacherQueryLogic();
        this.gwExamPlan.DataSource = logic.GetBookinginfoByExamCourse(iBatchID,iCourseID);
        this.gwExamPlan.DataBind();
    }

    protected void btnBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("ExamBatchList.aspx");
    }
}
