/*
 * Lets a teacher review one student's thesis submission for one stage of a writing batch. The page
 * shows the student's details, download links and earlier review comments, then records a mark, a
 * comment and an optional reviewed file. Page_Load reads the batch, stage, theme and student from
 * the query string on every request. On first load it fills ViewState with the teacher,
 * university, last-stage, grade-type and publish flags, then calls InitFormData to fill the form
 * and lock the controls outside the review window. btnOK_Click validates the input and then saves
 * in one of two ways: it calls InsertThemeRemark directly for a last stage that has no student
 * file, or it goes through SaveData, which stores the upload with SaveAttachData before calling
 * ThemeRemarkInsertUpdate and redirecting to the list page.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.Exercise;
using TALRENIX.LMS.BusinessLogic.Thesis;
using System.Text;
using Open.Foundation.Utils;
using TALRENIX.LMS.BusinessLogic.Teaching;

public partial class TeacherCenter_Thesis_ThesisTacheGradeAdd : BasePage
{
    /// <summary>
    /// Business-logic helpers used for stage data, grade types, submission checks and saving
    /// remarks.
    /// </summary>
    TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();
    UniversityLogic m_UniversityLogic = new UniversityLogic();
    StudentThesisLogic m_StudentApplyInfo = new StudentThesisLogic();
    /// <summary>
    /// Filled in SaveData from the ViewState value that InitFormData stored on first load.
    /// </summary>
    private string _studentthemewriteid;
    /// <summary>
    /// Relative path of the teacher's reviewed file. SaveAttachData sets it and SaveData reads it
    /// within the same request, so SaveAttachData must run first.
    /// </summary>
    private string _teacherInputFile;
    /// <summary>
    /// These are not kept in ViewState, so Page_Load reads them from the query string again on
    /// every request, postbacks included.
    /// </summary>
    private string sWriteTacheID, sThemeID, sStudentCode, sWriteBatchID;
    /// <summary>
    /// Display name of the chosen mark. btnOK_Click sets it and the save calls in the same request
    /// read it.
    /// </summary>
    private string PercentName;
    /// <summary>
    /// Whole days from the database clock to the student submission deadline, set in InitFormData.
    /// </summary>
    private int _iEndStudentDate;

    //获得教师ID（数据库主键ID）
    protected int strTeacherID
    {
        // The setter stores the ID returned by GetOracleTeacherID for the assigned value, so
        // reading back may give a different number than was assigned. Reading before any set fails
        // on the cast.
        get { return (int)ViewState["TeacherID"]; }
        set { ViewState["TeacherID"] = m_TeacherLogic.GetOracleTeacherID(value); }
    }
    //Viewstate:高校代码 (UNIVERSITYCODE)
    protected string strUniversityCode
    {
        get { return (string)ViewState["UniversityCode"]; }
        set { ViewState["UniversityCode"] = value; }
    }
    //是否为论文的最后一个环节
    protected bool isAtlastTache
    {
        // Set in Page_Load before InitFormData runs, because InitFormData and the submit checks
        // branch on it.
        get { return (bool)ViewState["isAtlastTache"]; }
        set { ViewState["isAtlastTache"] = value; }
    }
    //是否为论文的第一个环节
    protected bool isFristTache
    {
        get { return (bool)ViewState["isFristTache"]; }
        set { ViewState["isFristTache"] = value; }
    }
    //该论文是否已经发布成绩
    protected bool issue
    {
        // Must be set before the history loop in Page_Load, because CreateCommentTable reads it to
        // hide marks.
        get { return (bool)ViewState["issue"]; }
        set { ViewState["issue"] = value; }
    }

    //成绩的保存方式是否为01
    protected string strGradeRecType
    {
        // "01" means a percentage mark typed into txtTacheMark. Any other code means a level
        // chosen from dropTacheMark. InitFormData may replace this value with the grade type
        // stored on the student's record.
        get { return (string)ViewState["GradeRecType"]; }
        set { ViewState["GradeRecType"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing query parameter makes ToString throw, so all four of these must be present on
        // every request.
        sWriteBatchID = Request.QueryString["writebatchid"].ToString(); ;
        sWriteTacheID = Request.QueryString["writetacheid"].ToString();
        sThemeID = Request.QueryString["themeid"].ToString();
        sStudentCode = Request.QueryString["studentcode"].ToString();
        if (!Page.IsPostBack)
        {
            strTeacherID = WebSession.Teacher.TeacherID;
            strUniversityCode = Request.QueryString["UniversityCode"].ToString();
            lblWriteBatch.Text = Page.Server.HtmlEncode(Page.Server.UrlDecode(Request.QueryString["bname"].ToString()));
            // Stage and grade-type flags are stored before InitFormData because it reads both.
            isAtlastTache = m_TeacherLogic.IsAtlastTache(sWriteTacheID, sWriteBatchID);
            strGradeRecType = m_TeacherLogic.GetGraderecType(sWriteBatchID);
            //根据是否启用自拟论文题目，控制页面元素
            DataTable dtbatch = m_TeacherLogic.GetThesisBatch(sWriteBatchID);
            // A value of "0" shows the self-chosen title row, and any other value hides it.
            // InitFormData checks this row's visibility, so it must be set first.
            string l_IsOpenCustomeTitle = dtbatch.Rows[0]["isOpenCustomTitle"].ToString();
            if (l_IsOpenCustomeTitle=="0")
            { showSelfThesisTheme.Visible = true; }
            else { showSelfThesisTheme.Visible = false; }
            InitFormData();
            //确认稿件
            Hashtable hsConditions = new Hashtable();
            hsConditions.Add("WriteBatchID", sWriteBatchID);
            hsConditions.Add("WriteTacheID", sWriteTacheID);
            hsConditions.Add("StudentCode", sStudentCode);
            DataTable tacheDt = m_TeacherLogic.GetComposeCourseTache(hsConditions);

            // The confirm radio list is locked to "N" in two cases: the stage has no final
            // confirmation, or it has one and ConfirmIsSubmit reports a teacher submission. This
            // runs after InitFormData, so it overrides the value set there.
            if (tacheDt.Rows[0]["IsFinalConfirm"].ToString() == "Y")
            {
                if (m_TeacherLogic.ConfirmIsSubmit(hsConditions, "teacher"))
                {
                    rbConfirmContribution.SelectedValue = "N";
                    rbConfirmContribution.Enabled = false;
                }
            }
            else
            {
                rbConfirmContribution.SelectedValue = "N";
                rbConfirmContribution.Enabled = false;
            }
            //查看该论文是否已经发布成绩
            Hashtable ht = new Hashtable();
            ht.Add("WriteBatchID", sWriteBatchID);
            // Once grades for the batch are published, saving is disabled for good and a notice is
            // shown.
            issue = m_StudentApplyInfo.isGradeIssue(ht);
            if (issue)
            {
                btnOK.Enabled = false;
                lblReportMessage.Visible = true;
                lblReportMessage.Text = "提示：本批次论文已经发布，不能再评阅！";
            }
            else if (dropTacheMark.SelectedValue == null && strGradeRecType != "01")
            {
                //进入页面，如果DropDownList的SelectedValue为null，则表示在等级制成绩中没有设置成绩等级，这时是无法评阅的。
                btnOK.Enabled = false;
            }

            //成绩历史记录
            lblTable.Text = "<tr ><td style='color:Red;font-weight:bold;'>以下为本阶段历史评阅记录：</td>";
            // Each earlier review of this stage becomes one HTML table appended to the literal.
            DataTable dtList = m_StudentApplyInfo.GetWriteTacheEachComment(hsConditions);
            for (int i = 0; i < dtList.Rows.Count; i++)
            {
                lblTable.Text += CreateCommentTable(dtList.Rows[i]);
            }

            // Calls the handler directly so btnOK gets the right client-side confirm prompt for
            // the initial radio value.
            rbConfirmContribution_SelectedIndexChanged(sender, e);
            //如果学生自己拟题，并且还没有审批通过。那么，该选项对老师是可编辑的。

            if (m_TeacherLogic.isnotAuditCustomTheme(ht))
            {
                this.txtSelfThesisTheme.Visible = true;
                this.lblSelfThesisTheme.Visible = false;
            }
            else
            {
                this.txtSelfThesisTheme.Visible = false;
                this.lblSelfThesisTheme.Visible = true;

            }

        }


        // Attached on every request, so the radio list keeps its client-side check after
        // postbacks.
        rbConfirmContribution.Attributes.Add("onclick", "return SubmitConfirm();");
    }
    //生成历史成绩信息
    private string CreateCommentTable(DataRow l_drWriteTache)
    {
        // A maxNum of "Y" marks the row that also gets a download row for the teacher's reviewed
        // file.
        string maxNum = l_drWriteTache["maxNum"].ToString();
        string tachename = l_drWriteTache["tachename"].ToString();
        string finallysubmittime = l_drWriteTache["finallysubmittime"].ToString();
        string tacheremarktime = l_drWriteTache["teacherremarktime"].ToString();
        string tacheindex = l_drWriteTache["tacheindex"].ToString();
        // Turns the stored numeric mark into a display value using the grade type of that record.
        string lastmark = GetMark(m_StudentApplyInfo.GetGraderecordType(l_drWriteTache["graderectype"].ToString()), l_drWriteTache["tachemark"].ToString());
        string downloadLink = "";
        // While grades are unpublished, the mark of a record whose tacheindex is "4" is left
        // blank.
        if (!issue && tacheindex == "4")
        {
            lastmark = "";
        }
        string endCommentTable = "";
        if (maxNum == "Y")
        {
            if (l_drWriteTache["teacherreadsavepath"].ToString() != "")
            {
                // Only the link target is HTML-encoded. The other fields are placed into the
                // markup as they come from the row.
                downloadLink = "<a href='" + HttpUtility.HtmlEncode(WebUtility.thesisFileUpLoadUrl + l_drWriteTache["teacherreadsavepath"].ToString()) + "'>&nbsp;&nbsp;下载&nbsp;&nbsp;</a>";
            }
            string teacherremark = l_drWriteTache["teacherremark"].ToString();
            endCommentTable = "<Table class=\"twoColTab\"><tr><td colspan='3'  style='color:Red;text-align:center;'>第" + l_drWriteTache["READWRITENUM"].ToString() + "次评阅(" + tachename + ")</td></tr>"
            + "<tr><th>提交日期</th><td>" + finallysubmittime + "</td></tr>"
            + "<tr><th>评语日期</th><td>" + tacheremarktime + "</td></tr>"
            + "<tr><th>环节成绩</th><td>" + lastmark + "</td></tr>"
            + "<tr><th>稿件下载</th><td>" + downloadLink + "</td></tr>"
            + "<tr><th>教师评语</th><td>" + teacherremark + "</td></tr></Table><br/>";
        }
        else
        {
            string teacherremark = l_drWriteTache["teacherremark"].ToString();
            endCommentTable = "<Table class=\"twoColTab\"><tr><td colspan='3' style='color:Red;text-align:center;'>第" + l_drWriteTache["READWRITENUM"].ToString() + "次评阅(" + tachename + ")</td></tr>"
            + "<tr><th>提交日期</th><td>" + finallysubmittime + "</td></tr>"
            + "<tr><th>评语日期</th><td>" + tacheremarktime + "</td></tr>"
            + "<tr><th>环节成绩</th><td>" + lastmark + "</td></tr>"
            + "<tr><th>教师评语</th><td>" + teacherremark + "</td></tr></Table><br/>";
        }
        return endCommentTable;
    }
    /*=========================================
 Method:Get Mark
 Parameter:
			l_dtGraderecType:graderectype DataTable
			l_sMark:mark
 Description:Get Mark
 ==========================================*/
    public static string GetMark(DataTable l_dtGraderecType, string l_sMark)
    {
        // Returns an empty string for null, empty or "&nbsp;" marks and for any text that
        // int.Parse rejects.
        if (l_sMark == null || l_sMark == "" || l_sMark == "&nbsp;")
        {
            return "";
        }


        try
        {
            int.Parse(l_sMark);
        }
        catch
        {
            return "";
        }

        string iResult = "";

        // With no grade-type rows the numeric mark is returned as is.
        if (l_dtGraderecType == null || l_dtGraderecType.Rows.Count <= 0)
        {
            iResult = l_sMark;
        }
        else
        {
            // Walks the rows in table order and keeps the name of the first row whose percentmark
            // is at or below the mark; if none matches, it keeps the last row's name. With rows A
            // 90, B 80, C 60 and mark 85, row A fails and row B matches, so the result is "B".
            foreach (DataRow dr in l_dtGraderecType.Rows)
            {
                iResult = dr["name"].ToString();
                if (int.Parse(l_sMark) >= int.Parse(dr["percentmark"].ToString()))
                {
                    break;
                }
            }
        }


        return iResult;
    }
    //初始化界面数据
    private void InitFormData()
    {
        bool goto_endStudentSubmitDateSubmit = false;
        Hashtable conditions = new Hashtable();
        conditions.Add("WriteBatchID", sWriteBatchID);
        conditions.Add("WriteTacheID", sWriteTacheID);
        DataTable TacheDt = m_TeacherLogic.GetComposeCourseTache(conditions);
        DataTable dt_time = m_TeacherLogic.GetSystemTime();
        // Database time is used rather than the web server clock for every window check.
        DateTime systemTime = DateTime.Parse(dt_time.Rows[0]["time"].ToString());
        TimeSpan ts;
        DateTime endstudentdate = DateTime.Parse(TacheDt.Rows[0]["stusubmitetime"].ToString());
        ts = endstudentdate.Subtract(systemTime);
        // TimeSpan.Days truncates toward zero. A deadline 12 hours in the past and one 23 hours
        // ahead both give 0, and both count as closed at the later "<= 0" test.
        _iEndStudentDate = ts.Days;
        lblWriteTache.Text = TacheDt.Rows[0]["tachename"].ToString();
        DateTime evalbdate = DateTime.Parse(TacheDt.Rows[0]["teareadbtime"].ToString());
        DateTime evaledate = DateTime.Parse(TacheDt.Rows[0]["teareadetime"].ToString());
        // Both ends of the review window are inclusive. Outside the window all input controls and
        // the save button are disabled.
        if (evalbdate <= systemTime && systemTime <= evaledate)//评阅时间在 提交时间之内
        {
            btnOK.Enabled = true;
            txtAddFile.Visible = true;
            txtTeacherRemark.Enabled = true;
            txtTacheMark.Enabled = true;
            dropTacheMark.Enabled = true;
        }
        else
        {
            btnOK.Enabled = false;
            txtAddFile.Visible = false;
            txtTeacherRemark.Enabled = false;
            txtTacheMark.Enabled = false;
            dropTacheMark.Enabled = false;
            lblReportMessage.Visible = true;
            lblReportMessage.Text = "注意：评阅时间没有开始或者已经结束！<br/>";
        }

        Hashtable ht = new Hashtable();
        // Every query parameter is copied into the lookup conditions, skipping duplicate keys, and
        // then the teacher ID is added.
        Hashtable QueryValue = GetQueryValue(Request.QueryString);
        foreach (DictionaryEntry htEntry in QueryValue)
        {
            if (ht.ContainsKey(htEntry.Key) == false)
            {
                ht.Add(htEntry.Key, htEntry.Value);
            }
        }

        ht.Add("teacherid", int.Parse(ViewState["TeacherID"].ToString()));
        //获得当前环节的信息
        TacheDt = m_TeacherLogic.GetThemeTacheGrade(ht);

        //如果有论文信息则显示
        if (TacheDt != null)
        {
            DataView dv = TacheDt.DefaultView;
            // Single quotes are doubled so the student code stays a literal inside the DataView
            // filter expression.
            dv.RowFilter = " studentcode='" + Request.QueryString["studentcode"].ToString().Replace("'", "''") + "'";
            // Sorting by writetacheid descending puts the row with the highest stage ID for this
            // student first; the code below reads only that row.
            dv.Sort = "  writetacheid desc";

            lblThemeName.Text = dv[0]["title"].ToString();
            lblRealname.Text = dv[0]["realname"].ToString();
            lblUniversitystuno.Text = dv[0]["universitystuno"].ToString();
            lblLevelName.Text = dv[0]["levelname"].ToString();
            lblSpecialityName.Text = dv[0]["specialityname"].ToString();
            lblTeacherRemarkTime.Text = dv[0]["teacherremarktime"].ToString();
            lblgraduateschool.Text = dv[0]["graduateschool"].ToString();
            lblspeciality.Text = dv[0]["speciality"].ToString();
            lblcompany.Text = dv[0]["company"].ToString();
            lblemail.Text = dv[0]["email"].ToString();
            lblofficephone.Text = dv[0]["officephone"].ToString();
            lblhomephone.Text = dv[0]["homephone"].ToString();
            lblmobilephone.Text = dv[0]["mobilephone"].ToString();

            // The self-chosen title is filled only when Page_Load made that row visible. On the
            // last stage it also fills the thesis title box and locks it.
            if (showSelfThesisTheme.Visible == true)
            {
                lblSelfThesisTheme.Text = dv[0]["customthesistheme"].ToString();
                txtSelfThesisTheme.Text = dv[0]["customthesistheme"].ToString();
                //当第4阶段的时候，取自拟论文题目
                if (isAtlastTache == true)
                {
                    txtThesisTheme.Text = dv[0]["customthesistheme"].ToString();
                    txtThesisTheme.Enabled = false;
                }

            }
            else
            {
                if (isAtlastTache == true)
                {
                    txtThesisTheme.Text = dv[0]["stuthesistheme"].ToString();
                    showThesisTheme.Visible = true;
                }
            }

            // Any value other than "Y" is shown as "N".
            this.rbConfirmContribution.SelectedValue = dv[0]["isfinalconfirm"].ToString() == "Y" ? "Y" : "N";

            // With an upload URL configured, links are that URL plus the stored relative path.
            // Without one, each stored path is resolved as an application URL.
            if (WebUtility.thesisFileUpLoadUrl != null)
            {
                if (dv[0]["studentsubmitsavepath"].ToString() != "")
                {
                    this.lblstudentsavepath.Text = "<a href='" + HttpUtility.HtmlEncode(WebUtility.thesisFileUpLoadUrl + dv[0]["studentsubmitsavepath"]) + "'>稿件</a>";
                }
                else
                {
                    // When the student has no file for this stage, the last stage falls back to
                    // the student's last submission once the deadline has passed. If that deadline
                    // has not passed, the link label stays empty, which btnOK_Click treats like
                    // "no file".
                    if (dv[0]["islastwritetache"].ToString() == "Y")
                    {
                        if (_iEndStudentDate <= 0)
                        {
                            goto_endStudentSubmitDateSubmit = true;
                            this.lblstudentsavepath.Text = "<a href='" + HttpUtility.HtmlEncode(WebUtility.thesisFileUpLoadUrl + dv[0]["studentlastsubmitsavepath"]) + "'>稿件</a>";
                        }
                    }
                    else
                    {
                        this.lblstudentsavepath.Text = "<font color=red>未提交稿件</font>";
                    }
                }
                if (dv[0]["teacherreadsavepath"].ToString() != "")
                {
                    this.lblteacherreadsavepath.Text = "<a href='" + HttpUtility.HtmlEncode(WebUtility.thesisFileUpLoadUrl + dv[0]["teacherreadsavepath"]) + "'>教师评阅稿件</a>";
                }
                else
                {
                    this.lblteacherreadsavepath.Text = "<font color=red>未提交评阅稿件</font>";
                }
            }
            else
            {
                this.lblstudentsavepath.Text = "<a href='" + Page.ResolveUrl(dv[0]["studentsubmitsavepath"].ToString()) + "'>稿件</a>";
                this.lblteacherreadsavepath.Text = "<a href='" + Page.ResolveUrl(dv[0]["teacherreadsavepath"].ToString()) + "'>教师评阅稿件</a>";
            }


            // Kept in ViewState because SaveData and SaveAttachData run on a postback, when
            // InitFormData is not called.
            ViewState["_studentthemewriteid"] = dv[0]["studentthemewriteid"].ToString();

            ViewState["_teacherreadsavepath"] = dv[0]["teacherreadsavepath"].ToString();

            //学生提交有更新或者是查询的环节就是学生提交的最大环节
            if (sWriteTacheID == dv[0]["writetacheid"].ToString() && dv[0]["studentsubmitsavepath"].ToString() != "")
            {
                ViewState["_newerwritetacheid"] = "";
                this.lblReportMessage.Visible = false;
            }
            else//否则学生提交的是最后一次提交
            {
                ViewState["_newerwritetacheid"] = sWriteTacheID;
                if (goto_endStudentSubmitDateSubmit == true)
                {
                    // Appended rather than assigned, so any review-window notice written above is
                    // kept.
                    this.lblReportMessage.Text += "提示：没有提交本环节的论文！当前显示稿件为" + dv[0]["lastsubmitwritetache"].ToString() + "！";
                }
                else
                {
                    this.lblReportMessage.Text += "提示：学生没有提交本环节的论文！";
                    // Without a student file, saving is blocked on every stage except the last.
                    if (isAtlastTache == false)
                    {
                        btnOK.Enabled = false;
                    }
                }
                this.lblReportMessage.Visible = true;
            }

            txtTeacherRemark.Text = dv[0]["teacherremark"].ToString();


            //如果有
            if (dv[0]["graderectype"] != null && dv[0]["graderectype"].ToString() != "")
            {
                strGradeRecType = dv[0]["graderectype"].ToString();
            }

            if (strGradeRecType == "01")
            {
                dropTacheMark.Visible = false;
                txtTacheMark.Visible = true;
                txtTacheMark.Text = dv[0]["tachemark"].ToString();
            }
            else
            {
                dropTacheMark.Visible = true;
                txtTacheMark.Visible = false;
                // Fills the level drop-down with each level's name as text and its percentmark as
                // value.
                DataTable dt = m_TeacherLogic.GetGraderecordType(strGradeRecType); SetDropDownList(dt, dropTacheMark, "name", "percentmark", false);
                DataView l_dvGraderect = dt.DefaultView;
                l_dvGraderect.Sort = " percentmark desc";

                if (dropTacheMark.Items.Count > 0)
                {
                    if (dv[0]["tachemark"].ToString() != "" && l_dvGraderect.Count > 0)
                    {
                        // Picks the level whose percentmark is the smallest one still at or above
                        // the stored mark. With percentmarks 90, 80, 60 a mark of 80 or 70 selects
                        // 80, and a mark of 95 selects 90.
                        int _graderectPercuntMark;
                        int _graderectmark = Convert.ToInt32(dv[0]["tachemark"].ToString());
                        _graderectPercuntMark = Convert.ToInt32(l_dvGraderect[0]["percentmark"].ToString());
                        for (int i = 1; i < l_dvGraderect.Count; i++)
                        {
                            if (Convert.ToInt32(l_dvGraderect[i]["percentmark"].ToString()) < _graderectmark)
                            {
                                break;
                            }
                            _graderectPercuntMark = Convert.ToInt32(l_dvGraderect[i]["percentmark"].ToString());
                        }

                        ListItem _listMark = dropTacheMark.Items.FindByValue(_graderectPercuntMark.ToString());
                        _listMark.Selected = true;
                    }
                    else
                    {
                        // The placeholder uses value "0", which btnOK_Click rejects as "no level
                        // chosen".
                        dropTacheMark.Items.Insert(0, new ListItem("请选择...", "0"));
                    }
                }
                else if (isAtlastTache == true && dropTacheMark.Items.Count == 0)
                {
                    // On the last stage, when the record's grade type gives no levels, the levels
                    // of the batch's grade type are loaded instead.
                    DataTable dt1 = m_TeacherLogic.GetGraderecordType(m_TeacherLogic.GetGraderecType(sWriteBatchID)); SetDropDownList(dt1, dropTacheMark, "name", "percentmark", false);
                    dropTacheMark.Items.Insert(0, new ListItem("请选择...", "0"));

                }
            }
        }
    }

    //评阅成绩提交
    protected void btnOK_Click(object sender, EventArgs e)
    {
        string _tacheMark;
        string _confirmContribution = "";
        int iscore = 0;
        #region 
        // The checks run in this order: title when required, non-empty remark, remark byte length,
        // mark, the university-specific remark length, then whether the paper is already
        // finalised.
        if (showThesisTheme.Visible == true)
        {
            if (this.txtThesisTheme.Text == "")
            {
                MessgeBox("请把您的论文题目粘贴至此，否则不能上传稿件！", Page);
                return;
            }
        }

        if (this.txtTeacherRemark.Text.ToString() == "")
        {
            MessgeBox("评语必须填写，不能为空!", Page);
            return;
        }
        #endregion
        // Counted in bytes of the system default encoding, so one character may count as more than
        // one byte toward the 1000 limit.
        if (stringBytesLenght(this.txtTeacherRemark.Text.Trim()) > 1000)
        {
            MessgeBox("评语不能超过1000个字符! 输入的字符超长!", Page);
            return;
        }
        //百分制的成绩录入
        if (strGradeRecType == "01")
        {
            // IsNumeric accepts 1 to 3 digits only, so signs and decimals are rejected here. A
            // value such as "101" passes that test and is then caught by the range check.
            if (IsNumeric(txtTacheMark.Text.ToString()))
            {
                if (int.Parse(txtTacheMark.Text) > 100 || int.Parse(txtTacheMark.Text) < 0)
                {
                    MessgeBox("请输入正确的百分制成绩!", Page);
                    return;
                }
            }
            else
            {
                MessgeBox("请输入百分制数字 !", Page);
                return;
            }

            _tacheMark = txtTacheMark.Text;
            PercentName = _tacheMark;
            iscore = int.Parse(_tacheMark);
        }
        else//等级制的成绩录入
        {
            //等级成绩判断
            if (dropTacheMark.SelectedValue == "" || dropTacheMark.SelectedValue == "0")
            {
                MessgeBox("请选择审核成绩!", Page);
                return;
            }
            else
            {
                _tacheMark = dropTacheMark.SelectedValue;
                DataTable _dtGraderectype = m_TeacherLogic.GetGraderecordType(m_TeacherLogic.GetGraderecType(sWriteBatchID));
                // Looks up the display name of the chosen percentmark. If several rows match, the
                // last one wins.
                DataRow[] _dr = _dtGraderectype.Copy().Select("PERCENTMARK='" + dropTacheMark.SelectedValue + "'");
                foreach (DataRow _drr in _dr)
                {
                    PercentName = _drr["name"].ToString();
                }

                iscore = int.Parse(_tacheMark);
            }
        }
        //判断是否已经为150字
        if (strUniversityCode == "10394")
        {
            //判断：如果末尾一环节，并且学院批次确认链接选择N，及没有确认稿件，此时不需要验证评语的字数。
            if (isAtlastTache == true && iscore > 59)
            {
                if (this.txtTeacherRemark.Text.Trim().Length <= 150)
                {

                    MessgeBox("注意：评语必须大于150个字，现在是 " + txtTeacherRemark.Text.Trim().Length + " 个字! ", Page);
                    return;
                }
            }
            else if (strUniversityCode == "10394" && rbConfirmContribution.SelectedValue.ToString() == "Y")
            {
                if (iscore > 59 && txtTeacherRemark.Text.Trim().Length <= 150)
                {
                    MessgeBox("注意：评语必须大于150个字，现在是 " + txtTeacherRemark.Text.Trim().Length + " 个字! ", Page);
                    return;
                }
            }
        }

        Hashtable conditions = new Hashtable();
        conditions.Add("WriteBatchID", sWriteBatchID);
        conditions.Add("WriteTacheID", sWriteTacheID);
        conditions.Add("StudentCode", sStudentCode);
        // Saving stops only when both the "teacher" and the "aheadtache" submissions are
        // confirmed.
        if (m_TeacherLogic.ConfirmIsSubmit(conditions, "teacher") && m_TeacherLogic.ConfirmIsSubmit(conditions, "aheadtache"))
        {
            MessgeBox("已经定稿，不需要再次评阅！", Page);
            return;
        }
        if (isAtlastTache == true)
        {
            // A last stage with no student file shown skips the file upload and saves the remark
            // through InsertThemeRemark.
            if (lblstudentsavepath.Text == "" || lblstudentsavepath.Text == "<font color=red>未提交稿件</font>")
            {
                conditions.Clear();

                conditions.Add("WriteBatchID", sWriteBatchID);
                conditions.Add("WriteTacheID", sWriteTacheID);
                conditions.Add("StudentCode", sStudentCode);
                conditions.Add("GraderecType", strGradeRecType);
                conditions.Add("TacheMark", _tacheMark);
                conditions.Add("TeacherRemark", this.txtTeacherRemark.Text.ToString());
                conditions.Add("PercentName", PercentName);
				conditions.Add("AuditMark", "");
                conditions.Add("FinalAuditMark", "");
                conditions.Add("AuditMarkMemo", "");
                conditions.Add("StuThesisTheme", this.txtThesisTheme.Text == null ? "" : this.txtThesisTheme.Text);
                conditions.Add("Title", this.txtSelfThesisTheme.Text.Trim());
                
                _confirmContribution = this.rbConfirmContribution.SelectedValue;
                // On the last stage "Y" stays "Y" and any other selection is sent as "F".
                if (isAtlastTache == true)
                {
                    if (rbConfirmContribution.SelectedValue == "Y")
                        _confirmContribution = "Y";
                    else
                        _confirmContribution = "F";
                }

                conditions.Add("ConfirmContribution", _confirmContribution);
                if (m_TeacherLogic.InsertThemeRemark(conditions))
                {
                    BasePage.MessgeBox("评定成绩完成!", this);
                    Response.Redirect("ThesisTacheGrade.aspx?writebatchid=" + sWriteBatchID
                        + "&writetacheid=" + sWriteTacheID + "&themeid=" + sThemeID + "&universitycode=" + strUniversityCode);
                }
                else
                {
                    BasePage.MessgeBox("评定成绩出错!", this);
                }
                return;
            }
        }

        // For level grades, SaveData runs only when the drop-down has items; otherwise the click
        // ends without a message.
        if (strGradeRecType == "01")//百分制
        {
            if (!IsNumeric(_tacheMark.Trim()))
            {
                BasePage.MessgeBox("请填写百分制数字成绩!", Page);
            }
            else
            {
                SaveData(sender, e);
            }
        }
        else //等级制
        {
            if (dropTacheMark.Items.Count != 0)
            {
                SaveData(sender, e);
            }
        }

    }
    //判断百分制数字是否符合规则
    private static bool IsNumeric(string str)
    {
        // Anchored pattern: the whole string must be one to three digits.
        System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex(@"^\d{1,3}$");
        return reg1.IsMatch(str);
    }
    //保存前台数据
    private void SaveData(object sender, EventArgs e)
    {
        string _tacheMark;
        string _confirmContribution = "";
        if (strGradeRecType == "01")
        {
            _tacheMark = txtTacheMark.Text;
        }
        else
        {
            _tacheMark = dropTacheMark.SelectedValue;
            // An empty selection is refused before any file is written.
            if (_tacheMark == "")
            {
                BasePage.MessgeBox("请选择成绩!", Page);
                return;
            }
        }

        // The upload runs first, both because it can reject the submission and because it sets
        // _teacherInputFile, which is used below.
        if (SaveAttachData() == true)
        {
            this._studentthemewriteid = this.ViewState["_studentthemewriteid"].ToString();
            Hashtable ht = new Hashtable();
            // An empty record ID is sent as 0.
            ht.Add("StudenThemeWriteid", Convert.ToInt32(this._studentthemewriteid == "" ? "0" : this._studentthemewriteid));
            ht.Add("ThemeGrade", Convert.ToInt32(_tacheMark));
            ht.Add("TeacherReadSavePath", _teacherInputFile);
            ht.Add("TeacherRemark", this.txtTeacherRemark.Text);
            if (this.ViewState["_newerwritetacheid"].ToString() == "")
            {
                // 0 is sent when the student's newest file belongs to this stage; otherwise the
                // current stage ID is sent.
                ht.Add("TacheID",0);
            }
            else
            {
                ht.Add("TacheID", this.ViewState["_newerwritetacheid"].ToString());
            }
            ht.Add("PercentName", PercentName);
            ht.Add("AuditMark", "");
            ht.Add("FinalAuditMark", "");
            ht.Add("AuditMarkMemo", "");
            ht.Add("StuThesisTheme", this.txtThesisTheme.Text == null ? "" : this.txtThesisTheme.Text);
            ht.Add("Title", this.txtSelfThesisTheme.Text);
            _confirmContribution = this.rbConfirmContribution.SelectedValue;
            // As in btnOK_Click, the last stage sends "Y" or "F" instead of the raw selection.
            if (isAtlastTache == true)
            {
                
                if (rbConfirmContribution.SelectedValue == "Y")
                    _confirmContribution = "Y";
                else
                    _confirmContribution = "F";
            }

            ht.Add("ConfirmContribution", _confirmContribution);
            if (m_TeacherLogic.ThemeRemarkInsertUpdate(ht))
            {
                Response.Redirect("ThesisTacheGrade.aspx?writebatchid=" + sWriteBatchID
                    + "&writetacheid=" + sWriteTacheID + "&themeid=" + sThemeID + "&universitycode=" + strUniversityCode);
            }
            else
            {
                BasePage.MessgeBox("教师稿件评语录入失败!", Page);
            }
        }
    }

    //保存稿件信息
    //保存稿件到相应的目录
    private bool SaveAttachData()
    {
        // 10 * 1024 * 1024 = 10,485,760 bytes. FileBytes reads the whole upload into memory to
        // measure it.
        if (this.txtAddFile.FileBytes.Length > 10 * 1024 * 1024)
        {
            MessgeBox("注意：稿件大小不能大于10M", Page);
            return false;
        }

        //检查是否有上传附件
        if (txtAddFile.PostedFile.ContentLength == 0)
        {
            // With no new file, the teacher's previously saved file path is kept.
            _teacherInputFile = ViewState["_teacherreadsavepath"].ToString();
            return true;
        }

        //保存txtAddFile中的文件数据到上传文件夹


        string fileExt = FileUtility.GetFileExtension(txtAddFile.PostedFile.FileName);
        if (fileExt != ".zip" && fileExt != ".rar" && fileExt != ".doc")
        {
            MessgeBox("请输入zip、rar或doc文件", Page);
            return false;
        }
        // Each query value and the university code becomes a folder or file name part, so each one
        // must pass IsSafePathPart before any path is built.
        if (!IsSafePathPart(sStudentCode) || !IsSafePathPart(sThemeID) || !IsSafePathPart(sWriteBatchID)
            || !IsSafePathPart(sWriteTacheID) || !IsSafePathPart(ViewState["UniversityCode"].ToString()))
        {
            MessgeBox("稿件保存路径无效!", Page);
            return false;
        }
        // The file is named after the student code and theme, for example "S01_7.zip". Each stage
        // folder therefore holds one file per student, theme and extension, and a new upload
        // replaces the old one.
        string fileName = sStudentCode + "_" + sThemeID + fileExt;
        string _teacherUpLoadPath = "";
        // The configured upload root is used when set; otherwise files go under the application's
        // physical folder.
        if (WebUtility.thesisFileUpLoadPath != null)
            _teacherUpLoadPath = WebUtility.thesisFileUpLoadPath + "\\TeacherThesisDirectory\\" + ViewState["UniversityCode"].ToString() + "\\" + sWriteBatchID + "\\" + sWriteTacheID + "\\";
        else
            _teacherUpLoadPath = Request.PhysicalApplicationPath + "TeacherThesisDirectory\\" + ViewState["UniversityCode"].ToString() + "\\" + sWriteBatchID + "\\" + sWriteTacheID + "\\";

        if (!Directory.Exists(_teacherUpLoadPath))
        {
            Directory.CreateDirectory(_teacherUpLoadPath);
        }

        if (File.Exists(_teacherUpLoadPath + fileName))
        {
            File.Delete(_teacherUpLoadPath + fileName);
        }

        txtAddFile.PostedFile.SaveAs(_teacherUpLoadPath + fileName);

        //记录相对地址的保存路径

        this._teacherInputFile = "TeacherThesisDirectory//" + ViewState["UniversityCode"].ToString() + "//" + sWriteBatchID + "//" + sWriteTacheID + "//" + fileName;
        return true;
    }
    //判断路径片段是否合法
    private static bool IsSafePathPart(string part)
    {
        // Rejects null, any character invalid in a file name, backslashes, and the names "." and
        // "..", so a part cannot step out of its folder.
        return part != null && part.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && part.IndexOf('\\') < 0 && part != "." && part != "..";
    }
    //返回
    protected void btnBack_Click(object sender, EventArgs e)
    {
        // Returns to the stage list page with the same batch, stage, theme and university.
        Response.Redirect("ThesisTacheGrade.aspx?writebatchid=" + sWriteBatchID
            + "&writetacheid=" + sWriteTacheID + "&themeid=" + sThemeID + "&universitycode=" + strUniversityCode);
    }

    //获得字节长度
    public static int stringBytesLenght(string l_strTheString)
    {
        // Byte count under Encoding.Default, used for the 1000-byte remark limit.
        byte[] tmpByte = Encoding.Default.GetBytes(l_strTheString);
        return tmpByte.Length;
    }
    protected void rbConfirmContribution_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Choosing "Y" adds a browser confirm to btnOK that warns the mark becomes final. Any
        // other choice clears all of btnOK's attributes.
        if (rbConfirmContribution.SelectedValue == "Y")
        {
            btnOK.Attributes.Add("onclick", "if(!confirm('注意：定稿后本环节成绩将作为最终成绩，学生将不能再提交稿件！')) return false");
        }
        else
        {
            btnOK.Attributes.Clear();
        }
    }

}
