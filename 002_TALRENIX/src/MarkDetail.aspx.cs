/*
 * Lets a teacher mark one student's offline homework record in a details view by setting an
 * operating-record value, a score and an optional marking attachment. Every load writes a client
 * script that maps each operating-record code to a score, and the DataBound handler wires the
 * drop-down's onchange to the client function fun1. On save, ItemUpdating uploads the attachment
 * first and puts its name in ViewState. The data source's Updating handler then marks the record
 * as evaluated and copies that name in, and Updated clicks a search button in the parent window. A
 * failed upload cancels the whole update.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.BusinessEntities.User;



public partial class TeacherCenter_OfflineHw_MarkDetail : BasePage
{
    /// <summary>
    /// Result of UploadRemarkAttachment: ItemUpdating lets the update go ahead on Success or NoFile
    /// and cancels it on Failure.
    /// </summary>
    private enum UploadHomeworkStatus
    {
        Success,
        Failure,
        NoFile,
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        // Emitted on every request so the onchange handler also works when the form is shown again.
        {
            String strScript = string.Empty;
            String strGrade = string.Empty;
            String strScore = string.Empty;

            strScript = "<script language=JavaScript>";
            strScript = strScript + " var d; d = new ActiveXObject(\"Scripting.Dictionary\");";
            OperatingRecordsLogic opRecordslogic = new OperatingRecordsLogic();
            System.Collections.Generic.List<OperatingRecords> opRecordsInfo = opRecordslogic.GetAll();
            for (int i = 0; i < opRecordsInfo.Count; i++)
            {
                strGrade = opRecordsInfo[i].RecordsCode;
                // A record whose RecordsRead is 0 maps to "-1" in place of its score; for example,
                // code "A" with score 90 emits d.Add ('A', '90'), but emits d.Add ('A', '-1') when
                // unread.
                if (opRecordsInfo[i].RecordsRead == 0)
                {
                    strScore = "-1";
                }
                else
                {
                    strScore = opRecordsInfo[i].RecordsScore.ToString();
                }
                strScript = strScript + "d.Add ('" + strGrade + "', '" + strScore + "');";
            }
            strScript = strScript + "</script>";
            Response.Write(strScript);
        }
    }

    protected void DetailsViewTb_r_StudentJobRecord_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        int jobID = (int)DetailsViewTb_r_StudentJobRecord.DataKey["JobID"];
        // The marking attachment is saved under the student's upload file name with the marking
        // file's own extension, so one job's answer and marking file share a base name in different folders.
        string homeFileName = (string)DetailsViewTb_r_StudentJobRecord.DataKey["UploadFileName"];

        // The upload runs before the data source update so the saved file name is already in
        // ViewState when the Updating handler reads it.
        UploadHomeworkStatus status = UploadRemarkAttachment(jobID, homeFileName);
        // The name stored here must match the one UploadRemarkAttachment saved; for example,
        // answer "ans.doc" and marking file "Notes.PDF" both give "ans.pdf".
        if (status == UploadHomeworkStatus.Success)
        {
            // 保存文件名
            ViewState["MarkFileName"] = Path.ChangeExtension(homeFileName, Path.GetExtension(((FileUpload)DetailsViewTb_r_StudentJobRecord.FindControl("FileUploadMarkFileName")).FileName).ToLower());
        }
        else if (status == UploadHomeworkStatus.NoFile)
        {
            // 无评阅文件
        }
        else
        {
            // 不更新学生作业信息
            e.Cancel = true;
        }
    }

    protected void ObjectDataSourceTb_r_StudentJobRecord_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // The refresh script is registered only when the update raised no exception. A missing or
        // "0" Speciality picks the MarkByLCenter search button, and any other value picks the
        // MarkBySpeciality one, by hard-coded client IDs.
        if (e.Exception == null)
        {
            string strScript = "<SCRIPT LANGUAGE=\"javascript\">\r\n\r\n";
            if ((null == Request.QueryString["Speciality"]) || (Request.QueryString["Speciality"] == "0"))
            {
                strScript += "var btn = window.parent.document.getElementById('ctl00_ContentPlaceHolder1_MarkByLCenter1_ButtonSearch');\r\n" +
                             "btn.click();\r\n" +
                             "</SCRIPT>\r\n";
            }
            else
            {
                strScript += "var btn = window.parent.document.getElementById('ctl00_ContentPlaceHolder1_MarkBySpeciality1_ButtonSearch');\r\n" +
                             "btn.click();\r\n" +
                             "</SCRIPT>\r\n";

            }
            ClientScript.RegisterClientScriptBlock(Page.GetType(), "update", strScript);
        }
    }

    protected void ObjectDataSourceTb_r_StudentJobRecord_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // Runs after ItemUpdating, so any attachment is already saved. InputParameters[0] is the
        // record object the data source built from the form fields.
        Tb_r_StudentJobRecord jobRecord = (Tb_r_StudentJobRecord)e.InputParameters[0];
        jobRecord.Status = "03"; // 已评阅
        jobRecord.TeacherName = WebSession.Teacher.LoginName;
        // Each save counts as another evaluation, so marking the same record again increments the
        // count again.
        jobRecord.EvaluationTimes += 1;
        jobRecord.EvaluationTime = DateTime.Now;
        // The drop-down is found by fixed row index 6, the same index DataBound uses, so
        // reordering the view's fields changes which control this reads.
        jobRecord.OperatingRecords = ((DropDownList)DetailsViewTb_r_StudentJobRecord.Rows[6].Cells[1].FindControl("DropDownListOpRecords")).SelectedValue;
        // 判断评阅附件信息
        if (ViewState["MarkFileName"] != null)
        {
            jobRecord.MarkFileName = (String)ViewState["MarkFileName"];
        }
        ViewState["HomeworkId"] = jobRecord.JobID;
    }

    protected string GetHomeworkName(int homeworkId)
    {
        Tb_e_OffLineJobLogic logic = new Tb_e_OffLineJobLogic();
        // Loads the job by ID on every call and returns only its name.
        return logic.GetById(homeworkId).JobName;
    }

    protected string GetStudentFile(int homeworkId, string fileName)
    {
        // Joins the student answer visit path, the job ID and the file name; for example, job 12
        // and "ans.doc" give the path prefix followed by "12/ans.doc".
        return WebUtility.OfflineHwStudentAnswerVisitPath + homeworkId.ToString() + "/" + fileName;
    }

    /// <summary>
    /// Returns NoFile when the control is missing or empty, and Success once the file is saved. It
    /// returns Failure when the extension is not allowed or the save throws, and both failure paths
    /// also show a message in LabelMarkFileMessage.
    /// </summary>
    private UploadHomeworkStatus UploadRemarkAttachment(int homeworkId, string fileName)
    {
        bool blnValid = false;

        // 找到上传控件
        FileUpload fuMarkAttachment = (FileUpload)DetailsViewTb_r_StudentJobRecord.FindControl("FileUploadMarkFileName");

        // 1).上传文件，
        if (fuMarkAttachment != null && fuMarkAttachment.HasFile)
        {
            // 检查注释附件的格式是否合法
            string fileExt = Path.GetExtension(fuMarkAttachment.FileName).ToLower();
            // The match is exact against the lower-cased extension, which includes its leading
            // dot, so the allowed list must hold entries like ".doc".
            for (int j = 0; j < WebUtility.OfflineHwAttachmentExtention.Length; j++)
            {
                if (fileExt == WebUtility.OfflineHwAttachmentExtention[j])
                {
                    blnValid = true;
                    break;
                }
            }

            // 上传评阅附件
            if (blnValid == true)
            {
                try
                {
                    // 在hw下根据作业编号建立文件夹，把文件存到该文件夹下。
                    string savePath = Path.Combine(WebUtility.OfflineHwTeacherMarkUploadPath, homeworkId.ToString());
                    // Each job gets its own folder under the teacher upload path, created on its
                    // first marking upload.
                    if (!Directory.Exists(savePath))
                    {
                        Directory.CreateDirectory(savePath);
                    }
                    // The saved file keeps the student's base name with the marking file's
                    // extension, which is the same name ItemUpdating stores in ViewState.
                    savePath = Path.Combine(savePath, Path.ChangeExtension(fileName, fileExt));
                    fuMarkAttachment.PostedFile.SaveAs(savePath);

                    return UploadHomeworkStatus.Success;
                }
                catch (Exception)
                {
                    // The exception is turned into a message and control falls through to the
                    // Failure return.
                    ShowFileMessage("上传评阅文件失败！");
                }
            }
            else
            {
                ShowFileMessage("文件格式不合法！");
            }
        }
        else
        {
            // 无评阅文件
            return UploadHomeworkStatus.NoFile;
        }

        return UploadHomeworkStatus.Failure;
    }
    /// <summary>
    /// 显示上传文件消息 
    /// </summary>
    /// <param name="msg">消息内容</param>
    private void ShowFileMessage(string msg)
    {
        // The label is looked up in the details view's current template and written without a null
        // check.
        Label lblFileMessage = (Label)DetailsViewTb_r_StudentJobRecord.FindControl("LabelMarkFileMessage");
        lblFileMessage.Text = msg;
    }

    protected string GetMarkFile(int homeworkId, string fileName)
    {
        // A null or empty name yields an empty string, so a record with no marking file gets no
        // path.
        if (string.IsNullOrEmpty(fileName))
        {
            return string.Empty;
        }
        return WebUtility.OfflineHwTeacherMarkVisitPath + homeworkId.ToString() + "/" + fileName;
    }

    protected void DetailsViewTb_r_StudentJobRecord_DataBound(object sender, EventArgs e)
    {
        // Rows 6 and 7 are fixed positions of the operating-record and score fields in the view.
        DropDownList ddlOpRecords = (DropDownList)DetailsViewTb_r_StudentJobRecord.Rows[6].Cells[1].FindControl("DropDownListOpRecords");
        TextBox txtJobScore = (TextBox)DetailsViewTb_r_StudentJobRecord.Rows[7].Cells[1].FindControl("TextBoxScore");
        if (DetailsViewTb_r_StudentJobRecord.DataKey["OperatingRecords"] != null)
        {
            // Preselects the stored value only when one exists; otherwise the list keeps its
            // default selection.
            ddlOpRecords.SelectedValue = DetailsViewTb_r_StudentJobRecord.DataKey["OperatingRecords"].ToString();
        }
        // The score box's client ID is placed unquoted into the script call, so fun1 receives it
        // as a bare identifier.
        ddlOpRecords.Attributes.Add("onchange", string.Format("javascript:fun1(this.value,{0})", txtJobScore.ClientID));
    }

}
