/*
 * Lets a logged-in student upload a thesis draft for one writing task of one batch and records the
 * submission. On the first load, Page_Load keeps the student, university, batch and task ids in
 * ViewState and asks whether this task is the last one. SetFormValue then fills labels from the
 * student's composition row and may disable submitting when the work is already finalized. On
 * every request the task grid is reloaded. btnSubmit_Click reads the submit limits from that grid,
 * checks file size, path segments and extension, saves the file, then updates or adds the write
 * record and rebinds the grid.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using Open.Foundation.Utils;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.BusinessEntities.User;
using System.IO;

public partial class StudentCenter_Thesis_SubmitThesis : BasePage
{
    #region Fields
    /// <summary>
    /// Filled by the update or add call as an out parameter, then shown in a message box after a
    /// save.
    /// </summary>
    protected string sAlertMessage = "";
    protected StudentThesisLogic m_StudentApplyInfo = new StudentThesisLogic();
    protected TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();

    #endregion
    #region Attributes
    /// <summary>
    /// These ids live in ViewState so they survive postbacks; they are set only on the first load,
    /// so every postback reads the values from that load.
    /// </summary>
    protected string strStudentCode
    {
        get { return (string)ViewState["StudentCode"]; }
        set { ViewState["StudentCode"] = value; }
    }
    protected string strUniversityCode
    {
        get { return (string)ViewState["UniversityCode"]; }
        set { ViewState["UniversityCode"] = value; }
    }
    protected string strWriteTacheID
    {
        get { return (string)ViewState["WriteTacheID"]; }
        set { ViewState["WriteTacheID"] = value; }
    }
    protected string strWriteBatch
    {
        get { return (string)ViewState["WriteBatch"]; }
        set { ViewState["WriteBatch"] = value; }
    }

    /// <summary>
    /// Casts without a null check, so it must be set before any read; the first Page_Load sets it.
    /// </summary>
    protected bool bIsAtlastTache
    {
        get { return (bool)ViewState["IsAtlastTache"]; }
        set { ViewState["IsAtlastTache"] = value; }
    }
    /// <summary>
    /// Composition row for this student and batch from GetStudentCompose; SetFormValue fills it and
    /// btnSubmit_Click reads columns such as themeid and studentcode from row 0.
    /// </summary>
    protected DataTable Temp
    {
        get { return (DataTable)ViewState["Temp"]; }
        set { ViewState["Temp"] = value; }
    }
    /// <summary>
    /// Write tasks of this batch for the student, reloaded on every request; btnSubmit_Click
    /// filters it by task id to choose between updating and adding a record.
    /// </summary>
    protected DataTable dtWriteTache
    {
        get { return (DataTable)ViewState["dtWriteTache"]; }
        set { ViewState["dtWriteTache"] = value; }
    }
    #endregion
    #region Event Handlers
    protected void Page_Load(object sender, EventArgs e) {

        if (!Page.IsPostBack) {

            StudentSchoolInfo objStudentInfo = WebSession.StudentSchoolInfomation;
            strStudentCode = objStudentInfo.StudentCode;//当前登陆的学生学号
            strUniversityCode = objStudentInfo.UniversityCode;//当前登陆的学生所在学校代码
            strWriteBatch = Request.QueryString["writebatchid"];//当前批次
            strWriteTacheID = Request.QueryString["writetacheid"];//当前任务
            // Must run before SetFormValue, which reads bIsAtlastTache to decide whether to
            // prefill the theme box.
            bIsAtlastTache = m_TeacherLogic.IsAtlastTache(strWriteTacheID, ViewState["WriteBatch"].ToString());
            SetFormValue();
            if (!bIsAtlastTache)
                this.showThesisTheme.Visible = false;
            else
                this.showThesisTheme.Visible = true;
            // The length check over 5 guards Substring(0, 5), which would throw on a shorter
            // title; only for the listed university and batch codes does a title starting with
            // that 5-character prefix disable submitting.
            if (lblTitle.Text.Trim().ToString().Length>5)
            {
                if (strUniversityCode == "10173" && strWriteBatch == "1341" && lblTitle.Text.Trim().Substring(0, 5) == "不申请学位")
                    btnSubmit.Enabled = false;
            }

            ScriptManager.RegisterStartupScript(btnSubmit, GetType(), "jump", "alert('请您独立完成毕业论文。任何时间高校一旦发现学生稿件抄袭、雷同，您的论文最终成绩都会评定为不及格，并将影响您正常毕业！\\n\\n请您慎重提交稿件，检查是否是目前最新稿件。一旦老师批阅，就会减少一次上传稿件的机会。上传稿件后请再下载查看，以保证稿件上传正确并能正常浏览。');", true);
        }

        // Runs on postbacks too, before the click handler, so the grid rows read for submit counts
        // reflect the data at the start of this request.
        Hashtable htTmp = new Hashtable();
        htTmp.Add("WriteBatchID",strWriteBatch);
        htTmp.Add("StudentCode",strStudentCode);
        dtWriteTache = m_StudentApplyInfo.GetWriteTache(htTmp);
        this.GridView1.DataSource = dtWriteTache;
        this.GridView1.DataBind();

    }

    private void SetFormValue() {
        Hashtable htTmp = new Hashtable();
        htTmp.Add("WriteBatchID",strWriteBatch);
        htTmp.Add("StudentCode",strStudentCode);
        Temp = m_StudentApplyInfo.GetStudentCompose(htTmp);

        // With no composition row the labels stay empty and the finalized check below is skipped.
        if (Temp == null || Temp.Rows.Count == 0)
            return;

            lblTitle.Text = Temp.Rows[0]["Title"].ToString();
            lblTrueName.Text = Temp.Rows[0]["TrueName"].ToString();
            lblTacheName.Text = Temp.Rows[0]["TacheName"].ToString();
            lblStuSubmitETime.Text = Temp.Rows[0]["StuSubmitETime"].ToString();

            // Reads row 0 of the batch lookup with no row count check. A value of "0" shows the
            // stored custom theme and, on the last task, copies it into the theme box and locks
            // the box; any other value hides the custom theme and, on the last task, prefills the
            // box with the student's own earlier theme.
            if (m_TeacherLogic.GetThesisBatch(strWriteBatch).Rows[0]["isOpenCustomTitle"].ToString() == "0")
            {
                this.showCustomThesisTheme.Visible = true;
                lblCustomThesisTheme.Text = Temp.Rows[0]["customthesistheme"].ToString();
                if (bIsAtlastTache)
                {
                    txtThesisTheme.Text = Temp.Rows[0]["customthesistheme"].ToString();
                    txtThesisTheme.Enabled=false;
                }
            }
            else
            {
                this.showCustomThesisTheme.Visible = false;
                if (bIsAtlastTache)
                    txtThesisTheme.Text = Temp.Rows[0]["StuThesisTheme"].ToString();
            }           

            htTmp.Clear();
            htTmp.Add("WriteBatchID",strWriteBatch);
            // The task id "0" is passed as given; when ConfirmIsSubmit reports true, the student
            // is told the work is finalized and the submit button is disabled.
            htTmp.Add("WriteTacheID","0");
            htTmp.Add("StudentCode",strStudentCode);
            if (m_TeacherLogic.ConfirmIsSubmit(htTmp,"student"))
            {
                lblAlert.Text = "注意：你的稿件已经定稿，无须再提交电子稿！";
                ScriptManager.RegisterStartupScript(btnSubmit, GetType(), "jump", "alert('注意：你的稿件已经定稿，无须再提交电子稿！');", true);
                btnSubmit.Enabled = false;
                return;
            }
    }



    protected void btnSubmit_Click(object sender, EventArgs e) {
        // When this reports true, the student is told that writing happens offline only, and no
        // file is saved.
        if (m_StudentApplyInfo.isNotExistUnderLineWriteList(strStudentCode, strWriteBatch))
        {
            ScriptManager.RegisterStartupScript(btnSubmit, GetType(), "jump", "alert('注意：您只能在线下进行论文写作！');", true);
            return;
        }

        foreach (GridViewRow gr in GridView1.Rows) {
            Label LWriteTacheID = (Label)gr.FindControl("WriteTacheID");
            if (strWriteTacheID == LWriteTacheID.Text) {
                int rowIndex = gr.RowIndex;
                // Cell 7 holds the submit count and cell 6 the allowed count for the current task
                // row; an empty cell renders as &nbsp; and counts as 0. With 3 allowed and 3
                // submitted, 3 <= 3 rejects the upload.
                int SubmitNum = GridView1.Rows[rowIndex].Cells[7].Text.Trim() == "&nbsp;" ? 0 : int.Parse(GridView1.Rows[rowIndex].Cells[7].Text.Trim().ToString());
                if (int.Parse(GridView1.Rows[rowIndex].Cells[6].Text) <= SubmitNum) {
                    ScriptManager.RegisterStartupScript(btnSubmit, GetType(), "jump", "alert('注意：已超过可评阅次数，不能再提交稿件！！');", true);
                    return;
                }
            }
        }

        // On the last task a thesis theme is required before any upload.
        if (bIsAtlastTache && txtThesisTheme.Text == "")
        {
            ScriptManager.RegisterStartupScript(btnSubmit, GetType(), "jump", "alert('注意：请把您的论文题目粘贴至此，否则不能上传稿件！');", true);
            return;
       }

        if (Temp == null || Temp.Rows.Count == 0)
        {
            ScriptManager.RegisterStartupScript(btnSubmit, GetType(), "jump", "alert('注意：未找到您的论文题目信息，不能提交稿件！')", true);
            return;
        }
        string strThemeID = Temp.Rows[0]["themeid"].ToString();
        // The limit is 10 × 1048576 = 10485760 bytes, so a 10485761-byte file is rejected.
        if (txtAddFile.FileBytes.Length > 1048576 * 10)
        {
            ScriptManager.RegisterStartupScript(btnSubmit, GetType(), "jump", "alert('注意：稿件大小不能大于10M！');", true);
            return;
        }
        if (this.txtAddFile.PostedFile.ContentLength != 0) {
            // Batch and task ids come from the query string and become directory names, so each
            // must be non-empty, not . or .., and free of invalid file-name characters and
            // backslashes.
            if (!IsSafePathSegment(strWriteBatch) || !IsSafePathSegment(strWriteTacheID))
            {
                ScriptManager.RegisterStartupScript(btnSubmit, GetType(), "jump", "alert('注意：提交参数无效，不能上传稿件！')", true);
                return;
            }
            // Example: university U, batch 7 and task 3 give StudentThesisDirectory\U\7\3\; with
            // student code S1 and theme 42, a .doc upload becomes S1_42.doc there. sSavePath is
            // the relative path stored in the record, and sFilePath is the absolute one under the
            // upload root.
            string sDirectory = "StudentThesisDirectory\\" + ViewState["UniversityCode"].ToString() + "\\" + ViewState["WriteBatch"].ToString() + "\\" + strWriteTacheID + "\\";
            string sExtentFileName = FileUtility.GetFileExtension(txtAddFile.PostedFile.FileName);
            string fileName = Temp.Rows[0]["studentcode"].ToString() +"_"+ strThemeID;
            string sSavePath = sDirectory + fileName + sExtentFileName;
            string sFilePath = WebUtility.thesisFileUpLoadPath + sDirectory + fileName + sExtentFileName;

            if (!Directory.Exists(WebUtility.thesisFileUpLoadPath + sDirectory)) {
                Directory.CreateDirectory(WebUtility.thesisFileUpLoadPath + sDirectory);
            }
            // Only the three listed extensions are saved; any other reaches default, which alerts
            // and returns without writing. An existing file with the same name is deleted first,
            // so each new upload replaces the previous one.
            switch (sExtentFileName) {
                case ".zip":
                case ".rar":
                case ".doc":
                    if (File.Exists(sFilePath))
                        File.Delete(sFilePath);
                    txtAddFile.PostedFile.SaveAs(sFilePath);

                    // Takes the first matching task row; its studentthemewriteid tells whether a
                    // write record already exists.
                    DataRow[] drTmp = dtWriteTache.Select("writetacheid=" + strWriteTacheID);
                    Hashtable htTmp = new Hashtable();
                    if (drTmp[0]["studentthemewriteid"].ToString() != "") {
                        // An empty submitnum counts as 0, so the first recorded update stores 1.
                        string intTmp = drTmp[0]["submitnum"].ToString() == "" ? "0" : drTmp[0]["submitnum"].ToString();
                        int iSubmitNum = int.Parse(intTmp) + 1; ;
                        htTmp.Clear();

                        htTmp.Add("StudentThemeWriteID",drTmp[0]["studentthemewriteid"].ToString());//学生论文表编号
                        htTmp.Add("SubmitNum",iSubmitNum);//学生题目的上传次数
                        htTmp.Add("StudentSubmitSavePath",sSavePath);//文件保存路径
                        htTmp.Add("OperateRole","1");//表示自己本人特权
                        htTmp.Add("OperateMan","student");//表示操作者
                        htTmp.Add("StuThesisTheme",txtThesisTheme.Text ==null?"":txtThesisTheme.Text);

                        m_StudentApplyInfo.UpdateStudentThemeWrite(htTmp, out sAlertMessage);
                    }
                    else {
                        // With no record yet, a new one is added using the task, batch and grade
                        // type from the task row.
                        htTmp.Clear();
                        htTmp.Add("StudentSubmitSavePath",sSavePath);
                        htTmp.Add("WriteTacheid",drTmp[0]["writetacheid"].ToString());
                        htTmp.Add("WriteBatchid",drTmp[0]["writebatchid"].ToString());
                        htTmp.Add("StudentCode",strStudentCode);
                        htTmp.Add("GraderecType",drTmp[0]["graderectype"].ToString());
                        htTmp.Add("OperateRole","1");
                        htTmp.Add("OperateMan","student");
                        htTmp.Add("StuThesisTheme",txtThesisTheme.Text == null ? "" : txtThesisTheme.Text);

                        m_StudentApplyInfo.AddStudentThemeWrite(htTmp, out sAlertMessage);
                    }

                    // Rebinds from a fresh query so the grid shows the new submit count;
                    // dtWriteTache itself is refreshed on the next request.
                    Hashtable htParam = new Hashtable();
                    htParam.Add("WriteBatchID",this.ViewState["WriteBatch"].ToString());
                    htParam.Add("StudentCode",this.ViewState["StudentCode"].ToString());
                    this.GridView1.DataSource = m_StudentApplyInfo.GetWriteTache(htParam);
                    this.GridView1.DataBind();
                    BasePage.MessgeBox(sAlertMessage, Page);
                    break;
                default:
                    ScriptManager.RegisterStartupScript(btnSubmit, GetType(), "jump", "alert('注意：请输入zip、rar或doc文件！');", true);
                    return;
            }
        }
        else {
            ScriptManager.RegisterStartupScript(btnSubmit, GetType(), "jump", "alert('注意：请选择要提交的稿件！');", true);
            return;
        }
    }


    /// <summary>
    /// Example: "12" passes, while "", ".." and "a\b" fail.
    /// </summary>
    private static bool IsSafePathSegment(string sValue)
    {
        return !string.IsNullOrEmpty(sValue) && sValue != "." && sValue != ".." && sValue.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && sValue.IndexOf('\\') < 0;
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e) {
    }
    #endregion
}
