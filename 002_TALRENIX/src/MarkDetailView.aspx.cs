/*
 * Read-only view of a marked record. Page_Load does nothing, and the helpers return the job name
 * and build URLs for the student's answer and the teacher's marking file under per-job folders; an
 * empty marking file name gives an empty string.
 */
using System;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.OfflineHw;



public partial class TeacherCenter_OfflineHw_MarkDetailView : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected string GetHomeworkName(int homeworkId)
    {
        Tb_e_OffLineJobLogic logic = new Tb_e_OffLineJobLogic();
        return logic.GetById(homeworkId).JobName;
    }

    protected string GetStudentFile(int homeworkId, string fileName)
    {
        return WebUtility.OfflineHwStudentAnswerVisitPath + homeworkId.ToString() + "/" + fileName;
    }

    protected string GetMarkFile(int homeworkId, string fileName)
    {
        if (string.IsNullOrEmpty(fileName))
        {
            return string.Empty;
        }
        return WebUtility.OfflineHwTeacherMarkVisitPath + homeworkId.ToString() + "/" + fileName;
    }
}
