/*
 * Drives one DetailsView that adds, edits, views or deletes an offline homework job, with the mode
 * picked from the Op query value on first load. Insert and update run in two stages: the
 * DetailsView Item* handlers save any uploaded attachment and keep the file name, create time and
 * dates in view state, then the ObjectDataSource Inserting/Updating handlers copy those values and
 * the checkbox flags into the entity. The attachment folder is built from course ID and create
 * time, and GetHomeworkFile rebuilds the link from the same pair. The current teacher's right to
 * the course is checked before the job is shown or created.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessEntities.OfflineHw;

public partial class TeacherCenter_OfflineHw_Detail : TALRENIX.LMS.WebBase.BasePage
{
    /// <summary>
    /// Result of UploadHomeworkAttachment; NoFile is distinct from Failure so a missing upload does
    /// not cancel insert or update.
    /// </summary>
    private enum UploadHomeworkStatus
    {
        Success,
        Failure,
        NoFile
    }

    /// <summary>
    /// Only the add branch of Page_Load sets this, so reading it in any other mode fails the
    /// unboxing cast.
    /// </summary>
    private int courseId
    {
        get
        {
            return (int)ViewState["CourseID"];
        }
        set
        {
            ViewState["CourseID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Op must be present; a null value throws at ToLower, and unknown values reach the
            // default branch.
            string op = Request.QueryString["Op"].ToLower();
            switch (op)
            {
                case "add":
                    //添加
                    if (Request.QueryString["CourseID"] != null && Request.QueryString["CourseID"] != "")
                    {
                        // A non-numeric CourseID makes int.Parse throw; a missing or empty one
                        // throws the no-course exception below.
                        courseId = int.Parse(Request.QueryString["CourseID"]);//给CourseID句柄赋值
                    }
                    else
                    {
                        throw new TALRENIX.LMS.BusinessLogic.TeacherCourse.Exceptions.TeacherNotHasAnyChooseCourse();
                    }
                    // Runs before the insert form is set up, so an unauthorized teacher gets an
                    // exception instead of the form.
                    TeacherCourseAuth(courseId);//鉴权

                    this.DetailsViewTb_e_OffLineJob.DefaultMode = DetailsViewMode.Insert;
                    this.DetailsViewTb_e_OffLineJob.HeaderText = "布置离线作业";
                    // The script finds buttons by rendered client ID, so it only works while the
                    // control tree keeps these exact IDs.
                    Page.ClientScript.RegisterStartupScript(Page.GetType(), "", "document.getElementById('ctl00_ContentPlaceHolder1_DetailsViewTb_e_OffLineJob_ButtonUpdateOk').style.display=\"none\";", true);
                    break;

                case "edit":
                    //修改
                    this.DetailsViewTb_e_OffLineJob.DefaultMode = DetailsViewMode.Edit;
                    this.DetailsViewTb_e_OffLineJob.HeaderText = "修改离线作业";
                    // Edit mode hides the insert button and shows the update button, which is
                    // otherwise hidden.
                    Page.ClientScript.RegisterStartupScript(Page.GetType(), "", "document.getElementById('ctl00_ContentPlaceHolder1_DetailsViewTb_e_OffLineJob_ButtonInsertOk').style.display=\"none\";document.getElementById('ctl00_ContentPlaceHolder1_DetailsViewTb_e_OffLineJob_ButtonUpdateOk').style.display=\"block\";", true);
                    break;

                case "view":
                    //查看
                    this.DetailsViewTb_e_OffLineJob.DefaultMode = DetailsViewMode.ReadOnly;
                    this.DetailsViewTb_e_OffLineJob.HeaderText = "离线作业详细信息";
                    // View mode hides both the update and insert buttons, leaving only read-only
                    // fields.
                    Page.ClientScript.RegisterStartupScript(Page.GetType(), "", "document.getElementById('ctl00_ContentPlaceHolder1_DetailsViewTb_e_OffLineJob_ButtonUpdateOk').style.display=\"none\";document.getElementById('ctl00_ContentPlaceHolder1_DetailsViewTb_e_OffLineJob_ButtonInsertOk').style.display=\"none\";", true);
                    break;

                case "delete":
                    //删除
                    this.DetailsViewTb_e_OffLineJob.DefaultMode = DetailsViewMode.ReadOnly;
                    this.DetailsViewTb_e_OffLineJob.HeaderText = "删除离线作业";
                    // Delete mode shows the delete button and hides both the update and insert
                    // buttons.
                    Page.ClientScript.RegisterStartupScript(Page.GetType(), "", "document.getElementById('ctl00_ContentPlaceHolder1_DetailsViewTb_e_OffLineJob_ButtonDeleteOk').style.display=\"block\";document.getElementById('ctl00_ContentPlaceHolder1_DetailsViewTb_e_OffLineJob_ButtonUpdateOk').style.display=\"none\";document.getElementById('ctl00_ContentPlaceHolder1_DetailsViewTb_e_OffLineJob_ButtonInsertOk').style.display=\"none\";", true);

                    //显示删除警告文字
                    Label LabelDeleteWarning = (Label)this.DetailsViewTb_e_OffLineJob.FindControl("LabelDeleteWarning");
                    // The label exists only in templates that define it, so a null lookup is
                    // skipped.
                    if (LabelDeleteWarning != null)
                    {
                        LabelDeleteWarning.Visible = true;
                    }
                    break;

                default:
                    // Any Op other than the four modes stops the page, with the raw URL in the
                    // message.
                    throw new Exception("参数错误，请求地址为：" + Request.RawUrl);
            }

        }

        // Runs on every request, postbacks included, so the date boxes of the current mode are set
        // up each time.
        SetDateTimeTextBoxAttribute();

        // These three headers ask the browser and proxies not to cache the page, so each mode
        // change is fetched fresh.
        Response.AppendHeader("Pragma", "No-Cache");
        Response.AppendHeader("Cache-Control", "No-Cache");
        Response.AppendHeader("Expires", "0");

        // A base target of _self keeps links and form posts in the current window.
        this.Header.Controls.Add(new LiteralControl("<base target='_self'/>"));
    }

    /// <summary>
    /// Runs before the data source's Inserting event, which reads the values stored here from view
    /// state.
    /// </summary>
    protected void DetailsViewTb_e_OffLineJob_ItemInserting(object sender, DetailsViewInsertEventArgs e)
    {
        // One timestamp is used both as the job's CreateTime and for the attachment folder date,
        // so GetHomeworkFile can rebuild the path later.
        DateTime createTime = DateTime.Now;
        string jobFileName;//文件名
        ViewState["CreateTime"] = createTime;
        TextBox TextBoxBeginDate = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxBeginDate");
        TextBox TextBoxEndDate = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxEndDate");
        // Convert.ToDateTime throws on text it cannot parse; the boxes are read-only and filled by
        // the date picker.
        ViewState["BeginDate"] = Convert.ToDateTime(TextBoxBeginDate.Text);
        ViewState["EndDate"] = Convert.ToDateTime(TextBoxEndDate.Text);

        UploadHomeworkStatus uploadStatus = UploadHomeworkAttachment(courseId, createTime, false, out jobFileName);
        // NoFile stores an empty file name and still inserts; only Failure cancels the insert.
        if (uploadStatus == UploadHomeworkStatus.Success || uploadStatus == UploadHomeworkStatus.NoFile)
        {
            ViewState["JobFileName"] = jobFileName;
        }
        else
        {
            e.Cancel = true;
        }
    }

    protected void DetailsViewTb_e_OffLineJob_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        string jobFileName;
        // Uses the stored CourseID and CreateTime, not the current time, so a replaced file lands
        // in the job's original folder.
        int currCourseID = (int)this.DetailsViewTb_e_OffLineJob.DataKey["CourseID"];
        DateTime createTime = (DateTime)this.DetailsViewTb_e_OffLineJob.DataKey["CreateTime"];

        UploadHomeworkStatus uploadStatus = UploadHomeworkAttachment(currCourseID, createTime, true, out jobFileName);
        // Only a successful upload stores a name; with NoFile the view state key stays unset, so
        // Updating leaves JobFileName unchanged.
        if (uploadStatus == UploadHomeworkStatus.Success)
        {
            ViewState["JobFileName"] = jobFileName;
        }
        else if (uploadStatus == UploadHomeworkStatus.NoFile)
        {

        }
        else
        {
            // Cancelling stops the data source update, so a rejected file leaves the job record
            // untouched.
            e.Cancel = true;
        }

    }

    /// <summary>
    /// Runs whenever the data source loads the job, so every mode except add is checked against the
    /// job's own course.
    /// </summary>
    protected void ObjectDataSourceTb_e_OffLineJob_Selected(object sender, ObjectDataSourceStatusEventArgs e)
    {
        Tb_e_OffLineJob offlineHw = (Tb_e_OffLineJob)e.ReturnValue;

        TeacherCourseAuth(offlineHw.CourseID);

        // Status 0 on a first load throws; SetMessageState writes only 1 or -1, so 0 is never set
        // by this page.
        if (offlineHw.Status == 0 && !Page.IsPostBack)
        {
            throw new TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions.OffLineHwDeletedException(offlineHw.JobID);
        }
    }

    protected void ObjectDataSourceTb_e_OffLineJob_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // The dialog and close happen only on success; on failure the window stays open.
        if (e.Exception == null)
        {
            JsUtility.MessageBoxAndClose("修改离线作业成功！", Page);
        }
    }

    protected void ObjectDataSourceTb_e_OffLineJob_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            JsUtility.MessageBoxAndClose("增加离线作业成功！", Page);
        }
    }

    protected void ObjectDataSourceTb_e_OffLineJob_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            JsUtility.MessageBoxAndClose("删除离线作业成功！", Page);
        }
    }

    protected void ObjectDataSourceTb_e_OffLineJob_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // The entity built from the form's bound fields, filled in here with values the form does
        // not hold.
        Tb_e_OffLineJob offlineHw = (Tb_e_OffLineJob)e.InputParameters[0];

        // Takes courseId from view state, set only in add mode, so insert needs the page to have
        // been opened with Op=add.
        offlineHw.CourseID = courseId;
        // New jobs start with zero download, upload and read counts.
        offlineHw.DownLoadNum = 0;
        offlineHw.UploadNum = 0;
        offlineHw.ReadNum = 0;

        offlineHw.IPAddress = Open.Foundation.Utils.UserHelper.GetUserIp();

        // Must match the createTime that named the attachment folder in ItemInserting.
        offlineHw.CreateTime = (DateTime)ViewState["CreateTime"];

        offlineHw.TeacherID = WebSession.Teacher.TeacherID;
        // The score type is always set to "100" on insert.
        offlineHw.ScoreTypeCode = "100";

        // Empty when no file was uploaded, because ItemInserting stores string.Empty for NoFile.
        offlineHw.JobFileName = (string)ViewState["JobFileName"];

        // The dates were parsed in ItemInserting; the casts throw if that handler did not run
        // first.
        offlineHw.BeginDate = (DateTime)ViewState["BeginDate"];
        offlineHw.EndDate = (DateTime)ViewState["EndDate"];

        SetMessageState(offlineHw);
    }

    protected void ObjectDataSourceTb_e_OffLineJob_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {
        Tb_e_OffLineJob offlineHw = (Tb_e_OffLineJob)e.InputParameters[0];

        // Set only when a new file was saved in ItemUpdating; otherwise the entity keeps the bound
        // JobFileName.
        if (ViewState["JobFileName"] != null)
        {
            offlineHw.JobFileName = (string)ViewState["JobFileName"];
        }
        SetMessageState(offlineHw);
    }


    /// <summary>
    /// 设置日期文本框属性
    /// </summary>
    private void SetDateTimeTextBoxAttribute()
    {
        // In modes whose template lacks either box, only the picker script below is registered.
        TextBox TextBoxBeginDate = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxBeginDate");
        TextBox TextBoxEndDate = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxEndDate");
        if (TextBoxBeginDate != null && TextBoxEndDate != null)
        {
            // Read-only stops typing, so dates come from the picker and keep the format that
            // ItemInserting parses.
            TextBoxBeginDate.Attributes.Add("readonly", "");
            TextBoxBeginDate.Attributes.Add("class", "Wdate");
            TextBoxBeginDate.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true)");
            // MINDATE is taken from the server's current time each time the page renders.
            TextBoxBeginDate.Attributes.Add("MINDATE", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            TextBoxEndDate.Attributes.Add("readonly", "");
            TextBoxEndDate.Attributes.Add("class", "Wdate");
            TextBoxEndDate.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true)");
            TextBoxEndDate.Attributes.Add("MINDATE", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        string beginAndEndDateTimeControlScript = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
        // The fixed key "datetimejs" registers the script tag once per page, however often this
        // runs.
        Page.ClientScript.RegisterClientScriptBlock(
            Page.GetType(), "datetimejs", string.Format(beginAndEndDateTimeControlScript, WebUtility.AppPath));

    }

    /// <summary>
    /// 上传作业附件
    /// </summary>
    private UploadHomeworkStatus UploadHomeworkAttachment(int courseId, DateTime createDate, bool replaceFile, out string fileName)
    {
        // Stays false unless the extension matches an entry in the allowed list.
        bool isValidFileExtension = false;

        #region 作业附件上传

        FileUpload fileJobFileName = (FileUpload)this.DetailsViewTb_e_OffLineJob.FindControl("FileUploadJobFileName");

        // No file control, or no posted file, gives NoFile rather than Failure.
        if (fileJobFileName != null && fileJobFileName.HasFile)
        {
            // Path.GetExtension keeps the dot and ToLower folds case, so "Report.DOC" is compared
            // as ".doc"; list entries must use the same form.
            string fileExtension = Path.GetExtension(fileJobFileName.FileName).ToLower();


            //在这里验证文件的后缀名
            for (int i = 0; i < WebUtility.OfflineHwAttachmentExtention.Length; i++)
            {
                if (fileExtension == WebUtility.OfflineHwAttachmentExtention[i])
                {
                    isValidFileExtension = true;
                    break;
                }
            }
            if (isValidFileExtension)
            {
                try
                {
                    // GetFileName drops any client-side directory part, leaving only the base
                    // name.
                    fileName = Path.GetFileName(fileJobFileName.FileName);
                    //附件存放目录
                    string filePath = "/mnt/lms/attachment/Lms/OfflineHw/" + courseId.ToString() + "/" + createDate.ToString("yyyyMMdd");
                    // For courseId 12 the file goes under "/mnt/lms/attachment/Lms/OfflineHw/12/"
                    // plus the yyyyMMdd date of createDate.
                    string fileVirtualName = filePath + "/" + fileName;

                    // Refuses names that resolve outside the course and date folder before any
                    // directory is created or file written.
                    if (!IsInsideDirectory(filePath, fileName, fileVirtualName))
                    {
                        ShowFileMessage("文件格式不合法！");
                        fileName = string.Empty;
                        return UploadHomeworkStatus.Failure;
                    }

                    if (!Directory.Exists(filePath))
                    {
                        Directory.CreateDirectory(filePath);
                    }

                    // On insert a name clash always fails; on update a clash is allowed only when
                    // the name equals the job's stored file name, which is then overwritten.
                    if (!replaceFile || fileName != new Tb_e_OffLineJobLogic().GetById((int)this.DetailsViewTb_e_OffLineJob.DataKey["JobID"]).JobFileName)
                    {
                        if (File.Exists(fileVirtualName))
                        {
                            ShowFileMessage("同名文件已经存在，请修改文件名！");
                            fileName = string.Empty;
                            return UploadHomeworkStatus.Failure;
                        }
                    }

                    // SaveAs writes to the disk path, replacing any file already there.
                    fileJobFileName.PostedFile.SaveAs(fileVirtualName);

                    return UploadHomeworkStatus.Success;
                }
                catch (Exception ex)
                {
                    // The exception text goes to the form label, and control falls through to the
                    // Failure return below.
                    ShowFileMessage(ex.ToString());
                }

            }
            else
            {
                // A disallowed extension shows the message and also ends as Failure.
                ShowFileMessage("文件格式不合法！");
            }
        }
        else
        {
            fileName = string.Empty;
            return UploadHomeworkStatus.NoFile;
        }

        // Reached after a caught exception or a bad extension, so fileName is reset even if it was
        // assigned earlier.
        fileName = string.Empty;
        return UploadHomeworkStatus.Failure;

        #endregion

    }

    /// <summary>
    /// 判断文件是否位于附件存放目录之内
    /// </summary>
    private static bool IsInsideDirectory(string directory, string fileName, string fullName)
    {
        // Empty, "." and ".." cannot name a file inside the folder and are rejected first.
        if (string.IsNullOrEmpty(fileName) || fileName == "." || fileName == "..")
        {
            return false;
        }
        // Exactly one trailing separator is kept, so "/x/12" does not prefix-match "/x/123/a.doc".
        string baseDir = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        // Both paths are fully resolved first, so ".." segments in the name are removed before the
        // ordinal prefix test.
        return Path.GetFullPath(fullName).StartsWith(baseDir, StringComparison.Ordinal);
    }

    /// <summary>
    /// 获得添加作业所属课程名称
    /// </summary>
    protected string GetInsertCourseName()
    {
        // Valid only in add mode, where courseId has been set.
        return GetCourseName(courseId);
    }

    /// <summary>
    /// 根据课程信息id获得课程名称
    /// </summary>
    protected string GetCourseName(int courseId)
    {
        Tb_e_CourseLogic courseLogic = new Tb_e_CourseLogic();
        return courseLogic.GetCourseNameByCourseID(courseId);
    }

    protected void CheckBoxIsMessage_CheckedChanged(object sender, EventArgs e)
    {
        // The panel may be absent from the current template; then nothing happens.
        Panel PanelMessage = (Panel)this.DetailsViewTb_e_OffLineJob.FindControl("PanelMessage");
        if (PanelMessage != null)
        {
            // Unchecking hides the panel but leaves its text as it was.
            bool status = ((CheckBox)sender).Checked;
            PanelMessage.Visible = status;

            if (status)
            {
                Label LabelCourseName = (Label)this.DetailsViewTb_e_OffLineJob.FindControl("LabelCourseName");
                TextBox TextBoxJobName = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxJobName");
                TextBox TextBoxBeginDate = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxBeginDate");
                TextBox TextBoxEndDate = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxEndDate");

                TextBox TextBoxMessageTitle = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxMessageTitle");
                TextBox TextBoxMessage = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxMessage");

                // The title template uses only the course name as {0}; the content template takes
                // course, job name, begin date and end date as {0} to {3}.
                TextBoxMessageTitle.Text = string.Format(System.Configuration.ConfigurationManager.AppSettings["OfflineHwNetworkMessageTitle"], LabelCourseName.Text);
                // Each time the box is checked, these fields are overwritten with text rebuilt
                // from the current form values.
                TextBoxMessage.Text = string.Format(System.Configuration.ConfigurationManager.AppSettings["OfflineHwNetworkMessageContent"], LabelCourseName.Text, TextBoxJobName.Text, TextBoxBeginDate.Text, TextBoxEndDate.Text);
            }
        }
    }

    protected void CheckBoxIsSms_CheckedChanged(object sender, EventArgs e)
    {
        // Same pattern as the message checkbox, with a single SMS text built from the same four
        // values.
        Panel PanelSms = (Panel)this.DetailsViewTb_e_OffLineJob.FindControl("PanelSms");
        if (PanelSms != null)
        {
            bool status = ((CheckBox)sender).Checked;
            PanelSms.Visible = status;

            if (status)
            {
                Label LabelCourseName = (Label)this.DetailsViewTb_e_OffLineJob.FindControl("LabelCourseName");
                TextBox TextBoxJobName = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxJobName");
                TextBox TextBoxBeginDate = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxBeginDate");
                TextBox TextBoxEndDate = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxEndDate");

                TextBox TextBoxSms = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxSms");

                // The SMS template takes course name, job name, begin date and end date as {0} to
                // {3}.
                TextBoxSms.Text = string.Format(System.Configuration.ConfigurationManager.AppSettings["OfflineHwSmsContent"], LabelCourseName.Text, TextBoxJobName.Text, TextBoxBeginDate.Text, TextBoxEndDate.Text);
            }
        }
    }

    protected void CheckBoxIsEmail_CheckedChanged(object sender, EventArgs e)
    {
        // Same pattern as the message checkbox, with an email title and body.
        Panel PanelEmail = (Panel)this.DetailsViewTb_e_OffLineJob.FindControl("PanelEmail");
        if (PanelEmail != null)
        {
            bool status = ((CheckBox)sender).Checked;
            PanelEmail.Visible = status;

            if (status)
            {
                Label LabelCourseName = (Label)this.DetailsViewTb_e_OffLineJob.FindControl("LabelCourseName");
                TextBox TextBoxJobName = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxJobName");
                TextBox TextBoxBeginDate = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxBeginDate");
                TextBox TextBoxEndDate = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxEndDate");

                TextBox TextBoxEmailTitle = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxEmailTitle");
                TextBox TextBoxEmail = (TextBox)this.DetailsViewTb_e_OffLineJob.FindControl("TextBoxEmail");

                // The email title uses only the course name; the body takes the same four values
                // as the message text.
                TextBoxEmailTitle.Text = string.Format(System.Configuration.ConfigurationManager.AppSettings["OfflineHwEmailTitle"], LabelCourseName.Text);
                TextBoxEmail.Text = string.Format(System.Configuration.ConfigurationManager.AppSettings["OfflineHwEmailContent"], LabelCourseName.Text, TextBoxJobName.Text, TextBoxBeginDate.Text, TextBoxEndDate.Text);
            }
        }
    }


    /// <summary>
    /// 获得函授作业文件，供下载时使用
    /// </summary>
    protected string GetHomeworkFile(int templateJobID)
    {
        int courseID;
        DateTime createTime;
        string fileName;

        Tb_e_OffLineJobLogic offlineJobLogic = new Tb_e_OffLineJobLogic();
        // Reads the job again so the link uses its stored course ID, create time and file name.
        Tb_e_OffLineJob offlineEntity = offlineJobLogic.GetById(templateJobID);

        courseID = offlineEntity.CourseID;
        createTime = offlineEntity.CreateTime;
        fileName = offlineEntity.JobFileName;

        // A job with no attachment gets a link that does nothing.
        if (string.IsNullOrEmpty(fileName))
        {
            return "javascript: void(0)";
        }

        // Mirrors the storage layout of UploadHomeworkAttachment: base path, course ID, yyyyMMdd
        // of CreateTime, then file name.
        return WebUtility.OfflineHwAttachementVisitPath + courseID.ToString() + "/" + createTime.ToString("yyyyMMdd") + "/" + fileName;
    }

    /// <summary>
    /// 显示上传文件消息
    /// </summary>
    private void ShowFileMessage(string msg)
    {
        #region  修改部分，文件用来存放上传路径中的错误
        // Assumes the current template holds LabelJobFileMessage; without it, setting Text throws.
        Label LabelJobFileMessage = (Label)this.DetailsViewTb_e_OffLineJob.FindControl("LabelJobFileMessage");
        LabelJobFileMessage.Text = msg;
        #endregion
    }

    /// <summary>
    /// Copies the checkbox states into the entity just before insert or update; every checkbox must
    /// exist in the template, or the Checked read throws.
    /// </summary>
    private void SetMessageState(Tb_e_OffLineJob offlineHw)
    {
        CheckBox CheckBoxStatus = (CheckBox)this.DetailsViewTb_e_OffLineJob.FindControl("CheckBoxStatus");
        // Status is always set to 1 or -1 here.
        if (CheckBoxStatus.Checked)
        {
            offlineHw.Status = 1;
        }
        else
        {
            offlineHw.Status = -1;
        }

        // EvaluatedSubmit and PlatformSubmit are set to 1 or 0 in both directions.
        CheckBox CheckBoxEvaluatedSubmit = (CheckBox)this.DetailsViewTb_e_OffLineJob.FindControl("CheckBoxEvaluatedSubmit");
        if (CheckBoxEvaluatedSubmit.Checked)
        {
            offlineHw.EvaluatedSubmit = 1;
        }
        else
        {
            offlineHw.EvaluatedSubmit = 0;
        }

        CheckBox CheckBoxPlatformSubmit = (CheckBox)this.DetailsViewTb_e_OffLineJob.FindControl("CheckBoxPlatformSubmit");
        if (CheckBoxPlatformSubmit.Checked)
        {
            offlineHw.PlatformSubmit = 1;
        }
        else
        {
            offlineHw.PlatformSubmit = 0;
        }
        // IsMessage, IsSms and IsEmail are set only when checked; an unchecked box leaves the
        // entity's current value.
        CheckBox CheckBoxIsMessage = (CheckBox)this.DetailsViewTb_e_OffLineJob.FindControl("CheckBoxIsMessage");
        if (CheckBoxIsMessage.Checked)
        {
            offlineHw.IsMessage = 1;
        }

        CheckBox CheckBoxIsSms = (CheckBox)this.DetailsViewTb_e_OffLineJob.FindControl("CheckBoxIsSms");
        if (CheckBoxIsSms.Checked)
        {
            offlineHw.IsSms = 1;
        }

        CheckBox CheckBoxIsEmail = (CheckBox)this.DetailsViewTb_e_OffLineJob.FindControl("CheckBoxIsEmail");
        if (CheckBoxIsEmail.Checked)
        {
            offlineHw.IsEmail = 1;
        }
    }
    /// <summary>
    /// 教师课程鉴权
    /// </summary>
    private void TeacherCourseAuth(int courseId)
    {
        TeacherCourseLogic TeacherCourseLogic = new TeacherCourseLogic();
        // A result of 0 from IsValidCourse means the teacher may not use this course, and the
        // request stops with an exception.
        if (TeacherCourseLogic.IsValidCourse(WebSession.Teacher.TeacherID, courseId) == 0)
        {
            throw new TALRENIX.LMS.BusinessLogic.TeacherCourse.Exceptions.TeacherCourseNotAuthorizedException(courseId);
        }
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    protected void ButtonClose_Click(object sender, EventArgs e)
    {
        // Only closes the window; no data is saved.
        JsUtility.CloseWindow(Page);
    }
}
