/*
 * Shows one submitted offline homework record to its owner. The data source's Selected handler
 * throws unless the record belongs to the logged-in student and its job is published to that
 * student's exam batch. The link handlers redirect to the student's answer file or to the
 * teacher's marked file, each built from a "homeworkId,fileName" command argument.
 */
#region Using Directives

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TALRENIX.LMS.DataAccess.SQLServer.OfflineHw;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions;
using TALRENIX.LMS.WebBase;


#endregion

/// <summary>
/// 学生查看上交作业列表
/// </summary>
public partial class StudentCenter_OfflineHw_HwView : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Unlike the submit page, there is no EndDate check here, so expired jobs still show their
    /// name.
    /// </summary>
    protected string GetHomeworkName(int homeworkId)
    {
        Tb_e_OffLineJobLogic logic = new Tb_e_OffLineJobLogic();
        return logic.GetById(homeworkId).JobName;
    }

    /// <summary>
    /// 获取学生上传答案时文件名为click的超链接
    /// </summary>
    /// <param name="homeworkId"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    protected string GetStudentFile(String homeworkId, string fileName)
    {
        return WebUtility.OfflineHwStudentAnswerVisitPath + homeworkId + "/" + fileName;
    }

    /// <summary>
    /// Same pattern as GetStudentFile, but under the path for teacher-marked files.
    /// </summary>
    protected string GetMarkFile(String homeworkId, string fileName)
    {
        return WebUtility.OfflineHwTeacherMarkVisitPath + homeworkId + "/" + fileName;
    }

    protected void lbUploadFileName_Click(object sender, EventArgs e)
    {
        // The argument holds "homeworkId,fileName"; index 0 gives the folder and index 1 the file.
        string FileName = ((LinkButton)sender).CommandArgument;
        string[] arr_FileName = FileName.Split(new char[] { ',' });
        string file = arr_FileName[1];
        String localFilePath = GetStudentFile(arr_FileName[0], file);
        Response.Redirect(localFilePath);
    }

    /// <summary>
    /// 点击下载老师批改后的文件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void lbMarkFileName_Click(object sender, EventArgs e)
    {
        string FileName = ((LinkButton)sender).CommandArgument;
        string[] arr_FileName = FileName.Split(new char[] { ',' });
        string file = arr_FileName[1];
        // A record without a marked file gives an empty second part, such as "15,", and the click
        // then does nothing.
        if (string.IsNullOrEmpty(file))
        {
            return;
        }
        String localFilePath = GetMarkFile(arr_FileName[0], file);
        Response.Redirect(localFilePath);
    }


    protected void ObjectDataSourceTb_r_StudentJobRecord_Selected(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // Ownership is checked before the exam batch, so another student's record is refused with
        // ViewOtherException even when its job is published.
        Tb_r_StudentJobRecord tb_r_StudentJobRecord = (Tb_r_StudentJobRecord)e.ReturnValue;
        if (tb_r_StudentJobRecord.StudentCode != WebSession.StudentSchoolInfomation.StudentCode)
        {
            // 要查看的记录不是当前学生的，禁止查看
            throw new ViewOtherException(tb_r_StudentJobRecord.StudentCode);
        }

        Tb_r_JobExamBatchLogic tb_r_JobExamBatchLogic = new Tb_r_JobExamBatchLogic();
        if (!tb_r_JobExamBatchLogic.ValidateStudentExamBatch(WebSession.StudentSchoolInfomation.StudentCode, tb_r_StudentJobRecord.JobID))
        {
            throw new Exception("该作业未发布到你所学课程的考试预约批次上。");
        }        
    }
}
