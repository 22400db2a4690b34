/*
 * Handles a student's upload of an offline homework file through a DetailsView bound to an
 * ObjectDataSource. Each request first checks that the job in the JobID query string is published
 * to the student's exam batch. When the record is selected, the job must allow platform
 * submission. Before the update, the handler checks the deadline and the job again, fills in the
 * student's record, saves the file to disk, and cancels the update if no valid file was stored.
 * After an update without an exception, the page shows a message and closes.
 */
#region Using Directives

using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TALRENIX.LMS.DataAccess.SQLServer.OfflineHw;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.WebBase;

using Open.Foundation.Utils;

#endregion

/// <summary>
/// 处理离线作业上交
/// </summary>
public partial class StudentCenter_OfflineHw_HwSubmit : BasePage
{
    /// <summary>
    /// Result of UploadAnswerAttachment; the Updating handler cancels the update on both NoFile and
    /// Failure.
    /// </summary>
    private enum UploadHomeworkStatus
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,
        /// <summary>
        /// 失败
        /// </summary>
        Failure,
        /// <summary>
        /// 没有文件
        /// </summary>
        NoFile,
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        Tb_r_JobExamBatchLogic tb_r_JobExamBatchLogic = new Tb_r_JobExamBatchLogic();
        // Runs on every request. A JobID outside the student's exam batch, or a missing or
        // non-numeric one, throws before any data is shown.
        if (!tb_r_JobExamBatchLogic.ValidateStudentExamBatch(WebSession.StudentSchoolInfomation.StudentCode,Int32.Parse(Request.QueryString["JobID"])))
        {
            throw new Exception("该作业未发布到你所学课程的考试预约批次上。");
        }
    }

    /// <summary>
    /// 详细信息更新后
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ObjectDataSourceTb_r_StudentJobRecord_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            // 提交成功
            JsUtility.MessageBoxAndClose("提交作业成功！", this);
        }
    }

    /// <summary>
    /// 详细信息更新时
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ObjectDataSourceTb_r_StudentJobRecord_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // The record being saved arrives as the first input parameter, and its StudentHomework is
        // replaced below with a completed entity.
        HomeworkForStudent param = (HomeworkForStudent)e.InputParameters[0];
        int jobId = Int32.Parse(Request.QueryString["JobID"]);
        Tb_e_OffLineJob job = new Tb_e_OffLineJobLogic().GetById(jobId);
        // The deadline is compared with the current time when the update runs, so a form opened
        // before EndDate but posted after it is rejected.
        if (job.EndDate < DateTime.Now)
        {
            throw new OffLineHwExpiredException(jobId);
        }
        if (job.PlatformSubmit != 1)
        {
            throw new Exception("当前作业不允许平台上交！");
        }
        Tb_r_StudentJobRecord newEntity = param.StudentHomework;
        // A posted record for a job other than the JobID in the URL is refused, so the file can't
        // be attached to another job's record.
        if (newEntity != null && newEntity.JobID != job.JobID)
        {
            throw new Exception("该作业未发布到你所学课程的考试预约批次上。");
        }
        // A student with no record yet gets a new one, with StudentJobID 0 and the job's id and
        // creation time.
        if (newEntity == null)
        {
            newEntity = new Tb_r_StudentJobRecord();
            newEntity.StudentJobID = 0;
            newEntity.JobID = job.JobID;
            newEntity.CreateTime = DateTime.Now;
        }       
        newEntity.StudentCode = WebSession.StudentSchoolInfomation.StudentCode;
        // Any status except "03" becomes "02" on upload. For example, an empty status or "01"
        // gives "02", while "03" is kept.
        if (string.IsNullOrEmpty(newEntity.Status) || newEntity.Status != "03")
        {
            newEntity.Status = "02";
        }
        newEntity.UploadTime = DateTime.Now;
        newEntity.UploadIP = UserHelper.GetUserIp();
        // Incremented before the upload, but an update cancelled below is not passed on to the
        // update method.
        newEntity.UploadTimes += 1;

        // 上传作业文件
        string fileName;
        // Stores the file under the entity's JobID and student code. Only on Success does the new
        // file name replace UploadFileName.
        UploadHomeworkStatus status = UploadAnswerAttachment(newEntity.JobID, newEntity.StudentCode, out fileName);
        switch (status)
        {
            case UploadHomeworkStatus.Success:
                newEntity.UploadFileName = fileName;
                break;
            case UploadHomeworkStatus.NoFile:
                // Only this case shows a message here; for Failure, UploadAnswerAttachment has
                // already shown one.
                MessgeBox("请选择作业文件！", this);
                e.Cancel = true;
                return;
            case UploadHomeworkStatus.Failure:
                e.Cancel = true;
                return;
        }
        // Needed when a new entity was created above, because param still holds null in that case.
        param.StudentHomework = newEntity;
    }

    /// <summary>
    /// 获取作业名称
    /// </summary>
    /// <param name="homeworkId"></param>
    /// <returns></returns>
    protected string GetHomeworkName(int homeworkId)
    {
        // Throws for a job past its EndDate, so binding the name of an expired job fails instead
        // of showing it.
        Tb_e_OffLineJobLogic logic = new Tb_e_OffLineJobLogic();
        Tb_e_OffLineJob job = logic.GetById(homeworkId);
        if (job.EndDate < DateTime.Now)
        {
            throw new OffLineHwExpiredException(homeworkId);
        }
        return job.JobName;
    }

    protected string GetStudentFile(String homeworkId, string fileName)
    {
        // Joins the public answer path, the job id folder and the file name, so
        // OfflineHwStudentAnswerVisitPath has to end with a separator.
        return WebUtility.OfflineHwStudentAnswerVisitPath + homeworkId + "/" + fileName;
    }

    /// <summary>
    /// 上传答案附件（作业文件）
    /// </summary>
    /// <param name="fileName">返回保存后的文件名</param>
    private UploadHomeworkStatus UploadAnswerAttachment(int homeworkId, string studentNo, out string fileName)
    {
        // Finds the FileUpload inside the DetailsView and accepts it only if its lower-cased
        // extension exactly equals an entry of OfflineHwAttachmentExtention. It then saves the
        // file in a folder named after the homework id. It returns NoFile when the control is
        // missing or empty, and Success with the stored name. For a rejected extension or an error
        // while saving, it shows a message and returns Failure with an empty name.
        bool isVildFileExtension = false;

        FileUpload uploader = (FileUpload)DetailsViewTb_r_StudentJobRecord.FindControl("FileUploadUploadFileName");

        if (uploader != null && uploader.HasFile)
        {
            // Path.GetExtension keeps the dot, so "Essay.DOCX" gives ".docx"; the configured
            // entries must therefore be lower-case and include the dot.
            string localFileExtension = Path.GetExtension(uploader.FileName).ToLower();
            for (int i = 0; i < WebUtility.OfflineHwAttachmentExtention.Length; i++)
            {
                if (localFileExtension == WebUtility.OfflineHwAttachmentExtention[i])
                {
                    isVildFileExtension = true;
                    break;
                }
            }

            if (isVildFileExtension)
            {
                try
                {
                    string saveDirectory = "/mnt/lms/attachment/Lms/OfflineHwAnswer/" + homeworkId.ToString();
                    // The folder for each homework is created on its first upload; for example,
                    // homework 15 writes into .../OfflineHwAnswer/15.
                    if (!Directory.Exists(saveDirectory))
                    {
                        Directory.CreateDirectory(saveDirectory);
                    }

                    // The stored name is the student number, an underscore, a number from Random
                    // and the extension from FileUtility, so the student's original file name is
                    // not kept.
                    fileName = string.Format("{0}_{1}{2}", studentNo, new Random(10000).Next().ToString(), FileUtility.GetFileExtension(uploader.PostedFile.FileName));
                    string attachFile = saveDirectory + "/" + fileName;
                    uploader.PostedFile.SaveAs(attachFile);
                    return UploadHomeworkStatus.Success;
                }
                catch (Exception ex)
                {
                    // Any error while saving is reported here, and the method then falls through
                    // to Failure.
                    MessgeBox(string.Format("上传作业文件失败！", ex.Message), this);
                }
            }
            else
            {
                MessgeBox("文件格式不合法！", this);
            }
        }
        else
        {
            fileName = string.Empty;
            return UploadHomeworkStatus.NoFile;
        }
        
        fileName = string.Empty;
        return UploadHomeworkStatus.Failure;
    }


    protected void ObjectDataSourceTb_r_StudentJobRecord_Selected(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // Checks the loaded job and record before the form is shown. Platform submission must be
        // on, and a record in status "03" may be submitted again only when the job's
        // EvaluatedSubmit is 1.
        HomeworkForStudent homework = (HomeworkForStudent)e.ReturnValue;
        Tb_e_OffLineJob job = homework.HomeworkInfo;
        Tb_r_StudentJobRecord newEntity = homework.StudentHomework;

        if (job.PlatformSubmit != 1)
        {
            throw new Exception("当前作业不允许平台上交！");
        }

        if (newEntity != null && newEntity.Status == "03" && job.EvaluatedSubmit != 1)
        {
            throw new Exception("当前作业不允许评阅后上交！");
        }

    }

    protected void lbUploadFileName_Click(object sender, EventArgs e)
    {
        // CommandArgument holds "homeworkId,fileName"; for example, "15,S001_5.doc" redirects to
        // the answer path plus "15/S001_5.doc".
        string FileName = ((LinkButton)sender).CommandArgument;
        string[] arr_FileName= FileName.Split(new char[] {','});
        string file=arr_FileName[1];
        String localFilePath = GetStudentFile(arr_FileName[0], file);
        Response.Redirect(localFilePath);
    }

    protected string GetUploadFileNameText(Tb_r_StudentJobRecord tb_r_StudentJobRecord)
    {
        // An empty string is returned when there is no record or no stored file; otherwise the
        // label shows the earlier file name.
        if (tb_r_StudentJobRecord == null)
        {
            return "";
        }
        if (string.IsNullOrEmpty(tb_r_StudentJobRecord.UploadFileName))
        {
            return "";
        }
        return string.Format("原上传文件：{0}",tb_r_StudentJobRecord.UploadFileName);
    }

    protected string GetDownloadTime(Tb_r_StudentJobRecord tb_r_StudentJobRecord)
    {
        if (tb_r_StudentJobRecord == null)
        {
            return "";
        }
        // DateTime.MinValue marks a time never set, so it is shown as blank rather than as year 1.
        if (tb_r_StudentJobRecord.StudentDownloadTime == DateTime.MinValue)
        {
            return "";
        }
        return tb_r_StudentJobRecord.StudentDownloadTime.ToString("yyyy年MM月dd日");
    }

    protected string GetUploadTime(Tb_r_StudentJobRecord tb_r_StudentJobRecord)
    {
        if (tb_r_StudentJobRecord == null)
        {
            return "";
        }
        // Same rule as the download time: no record or an unset upload time gives an empty string.
        if (tb_r_StudentJobRecord.UploadTime == DateTime.MinValue)
        {
            return "";
        }
        return tb_r_StudentJobRecord.UploadTime.ToString("yyyy年MM月dd日");
    }
}
