/*
 * Shows the signed-in teacher's exam batches in a grid. The batches are loaded only on the first
 * request, and postbacks do not load anything here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic.TeacherQuery;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_StudentExam_ExamBatchList : BasePage
{
    
    protected void Page_Load(object sender, EventArgs e)
    {
       if (!IsPostBack)
       {
           int iTeacherID = WebSession.Teacher.TeacherID;
           GridViewDisplay(iTeacherID);
       }
    }

    /// <summary>
    /// Gets the teacher's batches from TeacherQueryLogic and binds them straight to gwExamBatch.
    /// </summary>
    private void GridViewDisplay(int iTeacherID)
    {
        TeacherQueryLogic logic = new TeacherQueryLogic();
        this.gwExamBatch.DataSource = logic.GetExamBatchByTeacherID(iTeacherID);
        this.gwExamBatch.DataBind();
    }
}
