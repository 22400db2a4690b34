/*
 * Builds a student's thesis-writing status panel from a batch's stages, grades, custom-title audit
 * state and questions to the tutor. Page_Load reads the student from the web session on every
 * request and keeps the codes, batch id and student-course table in view state for postbacks. On
 * first load it either shows final results for a finished course or runs gates that can each stop
 * with a prompt: application, topic issue and first-submission time. It then binds the stages
 * grid, whose row handler builds each submit link, and the questions grid. Button handlers save
 * the custom title or reveal the grids.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Thesis;

public class StudentCenter_Thesis_ThesisCompose : System.Web.UI.UserControl
{
    #region 页面控件
    protected Label lblPrompt;
    protected Label lblRealName;
    protected Label lblTitle;
    protected Label lblTrueName;
    protected HtmlTableRow showCustomThesisTheme;
    protected Label lblCustomThesisTheme;
    protected Label lblAuditState;
    protected HtmlTableRow showWriteTache;
    protected Label lblTacheName;
    protected Label lblStuSubmitETime;
    protected Label lblAlert;
    protected Label lblTopic;
    protected Label lblTutorial;
    protected HtmlTable tShow;
    protected Label lblShow;
    protected HtmlTable tabAudit;
    protected Label lblAuditMark;
    protected Label lblAuditMemo;
    protected HtmlTable trShowCustomTheme;
    protected Label lblEditApllyDate;
    protected Label lblRemark;
    protected Label lblAuditDate;
    protected TextBox txtModify;
    protected Button btnSave;
    protected Button btnModify;
    protected Button btnStart;
    protected GridView GridView1;
    protected Label writetacheid;
    protected Label tacheindex;
    protected GridView GridView2;
    protected Label topicid;
    protected LinkButton lbutDelete;
    protected LinkButton lbutReply;
    #endregion

    #region 基本属性的定义
    /// <summary>
    /// Receives the message DeleteTopic reports through its out parameter; it is shown in lblPrompt
    /// when the delete fails.
    /// </summary>
    string sAlertMessage = "";

    private string m_sUrlTutorial = "/Thesis/ThemeTutorialdatum.aspx";      //课题指导教师页面

    /// <summary>
    /// 得到当前学生代码
    /// </summary>
    protected string strStudentCode
    {
        get 
        {
            // Stored in view state so postback handlers such as btnSave_Click still have the code.
            // Page_Load also sets it again from the session on every request.
            return ((string)this.ViewState["StudentCodeCompose"]);
        }
        set 
        {
            this.ViewState["StudentCodeCompose"] = value;
        }
    }

    /// <summary>
    /// 得到当前大学
    /// </summary>
    protected string UniversityCode
    {
        get 
        {
            return ((string)this.ViewState["UniversityCodeCompose"]);
        }
        set 
        {
            this.ViewState["UniversityCodeCompose"] = value;
        }
    }

    /// <summary>
    /// 得到表格
    /// </summary>
    protected DataTable TempTable
    {
        get
        {
            // Keeps the student's course row across postbacks, so the row handlers and the save
            // buttons can read Rows[0] without another query. Most readers assume at least one
            // row.
            return (DataTable)this.ViewState["TempTableCompose"];
        }
        set
        {
            this.ViewState["TempTableCompose"] = value;
        }
    }

    /// <summary>
    /// 得到论文课程快照Id
    /// </summary>
    protected string sWriteBatch
    {
        get
        {
            // Set to "0" when no batch is found. SetFormValue treats "0" as "hide the custom-title
            // row".
            return ((string)this.ViewState["sWriteBatchCompose"]);
        }
        set
        {
            this.ViewState["sWriteBatchCompose"] = value;
        }
    }

    /// <summary>
    ///是否是审核成绩
    /// </summary>
    protected bool isAuditMark
    {
        get
        {
            // The unboxing cast needs a value already stored. It is only set in the
            // finished-course path of Page_Load.
            return ((bool)this.ViewState["isAuditMark"]);
        }
        set
        {
            this.ViewState["isAuditMark"] = value;
        }
    }

    /// <summary>
    /// 是否能进行线下写作
    /// </summary>
    protected bool isUnderLineWrite
    {
        get
        {
            // Assigned in Page_Load before any early return, so it is set whenever GridView1 binds
            // and its row handler reads it.
            return ((bool)this.ViewState["isUnderLineWrite"]);
        }
        set
        {
            this.ViewState["isUnderLineWrite"] = value;
        }
    }
    #endregion

    #region 引用到DAL中定义的实体
    /// <summary>
    /// Created anew in every Page_Load, including postbacks. The click handlers use it and depend
    /// on Page_Load having run first.
    /// </summary>
    protected StudentThesisLogic m_StudentApplyInfo = null;             // 学生申请操作层的实例化
    protected TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();
    #endregion

    #region 论文课程网页打开
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, not just the first load, so the codes always come from the
        // current session user.
        StudentSchoolInfo user = WebSession.StudentSchoolInfomation;
        strStudentCode = user.StudentCode;          //得到当前学生代码
        UniversityCode = user.UniversityCode;       //得到当前大学
        
        // Everything below the postback check runs only on the first request. Postbacks depend on
        // view state and the controls' own state.
        m_StudentApplyInfo = new StudentThesisLogic();
        if (!Page.IsPostBack)
        {
            //设置空为提示信息
            lblPrompt.Text = "";
            //取得当前学生姓名
            lblRealName.Text = TALRENIX.LMS.WebBase.WebSession.User.RealName;
            //构造当前学生的论文课程申请参数信息
            Hashtable htArg = new Hashtable();

            //获得写作批次
            DataTable dt = m_StudentApplyInfo.GetApplyBatch(UniversityCode, strStudentCode);
            // With no batch row, "0" stands in as the batch id for every later lookup.
            if (dt == null || dt.Rows.Count == 0)
            {
                sWriteBatch = "0";
            }
            else 
            {
                sWriteBatch = dt.Rows[0]["WRITEBATCHID"].ToString();
            }
            //判断是否存在线下写作名单
            isUnderLineWrite = m_StudentApplyInfo.isNotExistUnderLineWriteList(strStudentCode, sWriteBatch);

            #region 检查是否申请
            // No application row for this student and batch means nothing is bound. Only the
            // prompt is shown.
            DataTable dtCompose = m_StudentApplyInfo.StudentApplyInformation(strStudentCode, sWriteBatch);
            if (dtCompose.Rows.Count == 0)
            {
                //没申请
                lblPrompt.Text = "注意：你当前还不符合申请条件！";
                return;
            }
            #endregion

            //填写检索条件
            htArg.Add("WriteBatchID", sWriteBatch);
            // This same argument table feeds the status checks, the stage list and
            // GetStudentFinalCompose below.
            htArg.Add("StudentCode", strStudentCode);

            //得到还没有安排论文发布时间批次
            DataTable dtNoIssue = m_StudentApplyInfo.GetNoIssueWritebatch(UniversityCode);
            //判断是否论文课程通过（02表示通过）             
            if (dtCompose.Rows[0]["coursestat"].ToString() == "02" || (dtCompose.Rows[0]["coursestat"].ToString() == "03" && dtNoIssue.Rows.Count == 0))
            {
                #region 论文课程通过
                // Reached when coursestat is "02", or is "03" while GetNoIssueWritebatch returns
                // no rows for the university.
                lblTacheName.Text = "论文写作已完成！";

                //取得论文课程信息
                TempTable = m_StudentApplyInfo.GetStudentFinalCompose(htArg);
                if (TempTable == null || TempTable.Rows.Count == 0)
                {
                    lblPrompt.Text = "您好！您没有在平台提交过毕业论文，请使用‘考试成绩’功能查看成绩！";
                }
                else
                {
                    lblPrompt.Text = "您好！您已完成本次论文写作，请查看论文最终成绩！";
                    //表单赋值
                    SetFormValue();

                    // SetFormValue has already run with the earlier batch id. From here on, the
                    // batch from the final-compose row is used for the audit check and the stage
                    // list.
                    sWriteBatch = TempTable.Rows[0]["writebatchid"].ToString();
                    //判断是否是审核成绩
                    isAuditMark = m_TeacherLogic.isAuditMark(sWriteBatch);

                    // When audited grades apply, the notice table and the audit mark and memo from
                    // the first row are shown.
                    if (isAuditMark)
                    {
                        tShow.Visible = true;
                        lblShow.Text = "注意：最终论文成绩以审核成绩为准！";
                        tabAudit.Visible = true;
                        lblAuditMark.Text = TempTable.Rows[0]["FINALAUDITMARK"].ToString();
                        lblAuditMemo.Text = TempTable.Rows[0]["FINALAUDITMARKMEMO"].ToString();

                    }
                    //此构造检索条件
                    htArg.Clear();
                    htArg.Add("StudentCode", strStudentCode);
                    htArg.Add("WriteBatchID", sWriteBatch);

                    //显示当前环节内容
                    DataTable dtItem = m_StudentApplyInfo.GetWriteTache(htArg);

                    //更具当前环节所有的成绩类别找出
                    DataTable dtType = m_StudentApplyInfo.GetGraderecordType(dtItem.Rows[0]["graderectype"].ToString());

                    //对当前环节加等级进行赋值
                    dtItem.Columns.Add("Mark");
                    // Adds a display grade beside each stage's numeric mark. For example, with
                    // bands (A,90),(B,80) a mark of 85 becomes "B".
                    foreach (DataRow dr in dtItem.Rows)
                    {
                        dr["Mark"] = GetMark(dtType, dr["tachemark"].ToString());
                    }
                    //绑定环节信息
                    GridView1.DataSource = dtItem;
                    GridView1.DataBind();
                }
                // Set again because SetFormValue copied the row's TacheName into this label.
                lblTacheName.Text = "论文写作已完成！";
                return;
                #endregion
            }
            else
            {
                #region 论文课程没有通过
                //找出服务器的系统时间
                DateTime dtNow = DateTime.Parse(m_TeacherLogic.GetSystemTime().Rows[0]["time"].ToString());
                //判断学生是否申请了论文课程
                if (!m_StudentApplyInfo.IsThesisCompose(htArg))
                {
                    // The student has not applied or selected a topic. Nothing else is loaded.
                    lblPrompt.Text = "注意：没有申请或选题，您当前不能进行论文写作！";
                    return;
                }
                // A topic exists, but selection results have not been issued yet, so writing
                // cannot start.
                if (!m_StudentApplyInfo.IsSelectedResultIssue(htArg))
                {
                    lblPrompt.Text = "您已经选题，请耐心等待论文选题发布，发布后方可写作！";
                    return;
                }
                //判断批次是否设置了稿件首次提交时间
                DataTable dtHad = m_StudentApplyInfo.GetComposeCourse(htArg);
                // Only a batch that returns a course row has a first-submission time to wait for.
                // Before that time, the page shows the time and stops.
                if (dtHad.Rows.Count > 0)
                {
                    DateTime dtFirst = DateTime.Parse(dtHad.Rows[0]["stusubmitbtime"].ToString());
                    //判断服务器的系统时间是否小于首次提交时间 true表示能进入页面 false不能进入页面
                    if (dtNow < dtFirst)
                    {
                        lblPrompt.Text = "当前批次论文首次提交时间为：" + dtFirst.ToString();
                        return;
                    }
                }

                //学生申请论文课程的相关信息
                TempTable = m_StudentApplyInfo.GetStudentCompose(htArg);
                // Without course data the page stops with no prompt.
                if (TempTable == null || TempTable.Rows.Count == 0)
                {
                    return;
                }
                //赋值
                SetFormValue();

                //设置指导教师，加超级连接
                lblTutorial.Text = "<a href=\"" + Request.Url.AbsoluteUri.Substring(0, Request.Url.AbsoluteUri.ToLower().LastIndexOf("/thesis"))
                    + m_sUrlTutorial + "?teacherid=" + TempTable.Rows[0]["teacherid"].ToString() + "&themeid="
                    + TempTable.Rows[0]["themeid"].ToString() + "\">" + lblTutorial.Text + "</a>";

                //设置论文课程
                StudentTopic();
 
                //获得写作环节中的最后一环节
                DataTable dt1 = m_StudentApplyInfo.GetWriteTache(htArg);
                // Treats the last row returned by GetWriteTache as the final stage, so its
                // deadline closes writing. This relies on the rows being in stage order.
                DateTime dtLast = DateTime.Parse(dt1.Rows[dt1.Rows.Count - 1]["stusubmitetime"].ToString());
                //论文写作提交时间到
                if (dtNow > dtLast)
                {
                    // After the final deadline both title buttons are disabled, but the grids
                    // still bind below.
                    lblPrompt.Text = "注意：当前批次论文写作提交时间已结束！";
                    //学生的提交稿件和修改自拟题全部失效
                    btnSave.Enabled = false;
                    btnModify.Enabled = false;
                }

                // assigntype "9" shows the give-up alert and stops before the stage grid is bound.
                if (TempTable.Rows[0]["assigntype"].ToString() == "9")
                {
                    lblAlert.Visible = true;
                    lblAlert.Text = "<font color=red>注意：你未能按时提交稿件，已经视为放弃此次论文写作！</font>";
                    return;
                }
                else 
                {
                    lblAlert.Visible = false;
                    // The alert names the current stage from lblTacheName when the row's ismust is
                    // "0".
                    if (TempTable.Rows[0]["ismust"].ToString() == "0")
                    {
                        lblAlert.Visible = true;
                        lblAlert.Text = "<font color=red>注意：如" + lblTacheName.Text + "未能按时提交，则视为放弃此次论文写作！</font>";
                    }
                    else 
                    {
                        lblAlert.Visible = false;
                    }
                }


                //得到指定批次下论文课程中的各环节
                DataTable dtItem = dt1;
                //更具当前环节所有的成绩类别找出
                DataTable dtType = m_StudentApplyInfo.GetGraderecordType(dtItem.Rows[0]["graderectype"].ToString());

                //对当前环节加等级进行赋值
                dtItem.Columns.Add("Mark");
                foreach (DataRow dr in dtItem.Rows)
                {
                    dr["Mark"] = GetMark(dtType, dr["tachemark"].ToString());
                }
                //绑定环节信息
                GridView1.DataSource = dtItem;
                GridView1.DataBind();

                // Any earlier stage with ismust 0 and no saved submission path blocks writing.
                // Column 9 (submit links) is hidden and the custom-title check is skipped.
                if (lblTacheName.Text != "")
                {
                    DataRow[] drDontMustTach = dtItem.Select("ismust=0 and tacheindex<" + TempTable.Rows[0]["tacheindex"].ToString());
                    foreach (DataRow dr in drDontMustTach)
                    {
                        if (dr["studentsubmitsavepath"].ToString() == "")
                        {
                            lblPrompt.Text = "注意：" + dr["tachename"].ToString() + "未能按时提交，不能进行论文写作！";
                            //隐藏提交稿件
                            GridView1.Columns[9].Visible = false;
                            return;
                        }
                    }
                }
                // Runs only after the grid is bound. It may hide both grids again depending on the
                // custom-title audit state.
                IsNotCustomThesisTheme();
                #endregion
            }
        }
    }
    #endregion

    #region 得到等级
    /// <summary>
    /// Turns a numeric mark into a grade name, or returns the mark itself when there is no grade
    /// table. Blank, "&amp;nbsp;" and non-numeric input give "".
    /// </summary>
    public string GetMark(DataTable l_dtGraderecType, string l_sMark)
    {
        if (l_sMark == null || l_sMark == "" || l_sMark == "&nbsp;")
        {
            return "";
        }
        try
        {
            Int32.Parse(l_sMark);
        }
        catch 
        {
            return "";
        }

        int i = Int32.Parse(l_sMark);
        string l_sTopNumber = "";

        //当前环节等级评定的选项不为空
        if (l_dtGraderecType == null || l_dtGraderecType.Rows.Count <= 0)
        {
            l_sTopNumber = l_sMark;
        }
        else
        {
            // Takes the name of the first row whose percentmark the mark reaches. If none is
            // reached, the last row's name is kept. With (A,90),(B,80),(C,60), a mark of 50 gives
            // "C", so the result depends on the table's row order.
            foreach (DataRow dr in l_dtGraderecType.Rows)
            {
                l_sTopNumber = dr["name"].ToString();
                if (i >= Int32.Parse(dr["percentmark"].ToString()))
                {
                    break;
                }
            }
        }
        return l_sTopNumber;
    }
    #endregion

    #region 表单赋值
    /// <summary>
    /// Fills the header labels from TempTable.Rows[0], so it needs a non-empty TempTable.
    /// </summary>
    private void SetFormValue()
    {
        lblTitle.Text = TempTable.Rows[0]["Title"].ToString();
        lblTrueName.Text = TempTable.Rows[0]["TrueName"].ToString();
        // An empty stage name hides the submit row below. Page_Load also tests this label before
        // checking earlier stages.
        lblTacheName.Text = TempTable.Rows[0]["TacheName"].ToString();
        lblStuSubmitETime.Text = TempTable.Rows[0]["StuSubmitETime"].ToString();

        //存在当前写作环节
        if (lblTacheName.Text != "")
        {
            //显示提交稿件
            showWriteTache.Visible = true;
        }
        else
        {
            //隐藏提交稿件
            showWriteTache.Visible = false;
        }

        if (lblStuSubmitETime.Text != "")
        {
            // Reparses the stored deadline and prints it in the server's default date format.
            lblStuSubmitETime.Text = DateTime.Parse(lblStuSubmitETime.Text).ToString();
        }

        if (sWriteBatch == "0")
        {
            showCustomThesisTheme.Visible = false;
        }
        else
        {
            //获得写作批次信息
            DataTable dtIsOpen = m_TeacherLogic.GetThesisBatch(sWriteBatch);
            string isOpenCustomTitle = dtIsOpen.Rows[0]["isOpenCustomTitle"].ToString();
            // Only an isOpenCustomTitle value of "0" shows the custom-title row and fills its
            // audit fields. lblAuditState later drives IsNotCustomThesisTheme and the stage row
            // handler.
            if (isOpenCustomTitle == "0")
            {
                showCustomThesisTheme.Visible = true;
                // The title is HTML-encoded for the label. The text box gets the raw value because
                // TextBox encodes it itself.
                lblCustomThesisTheme.Text = Server.HtmlEncode(TempTable.Rows[0]["customthesistheme"].ToString());
                lblAuditState.Text = TempTable.Rows[0]["APPLYSTATE"].ToString();
                lblRemark.Text = TempTable.Rows[0]["auditingremark"].ToString();
                txtModify.Text = TempTable.Rows[0]["customthesistheme"].ToString();
                lblEditApllyDate.Text = TempTable.Rows[0]["applytime"].ToString();
                lblAuditDate.Text = TempTable.Rows[0]["auditingtime"].ToString();
            }
            else
            {
                showCustomThesisTheme.Visible = false;
            }

        }

    }
    #endregion

    #region 论文课程
    /// <summary>
    /// Builds the link for asking the tutor a question and binds the question list for this student
    /// and batch.
    /// </summary>
    private void StudentTopic()
    {
        Hashtable htArg = new Hashtable();
        htArg.Add("WriteBatchID", sWriteBatch);
        htArg.Add("StudentCode", strStudentCode);

        // Student code, tutor and theme come from TempTable's first row. The batch comes from view
        // state.
        string l_sLinkTopic = "ren=student&writebatchid=" + sWriteBatch + "&studentcode=" + TempTable.Rows[0]["studentcode"].ToString()
      + "&teacherid=" + TempTable.Rows[0]["teacherid"].ToString() + "&themeid=" + TempTable.Rows[0]["themeid"].ToString();
        // Replaces the label text with the result of BasePage.SetViewMessage called with this
        // query string and the label's existing text.
        lblTopic.Text = BasePage.SetViewMessage(l_sLinkTopic, lblTopic.Text, "insert", true);

        GridView2.DataSource = m_StudentApplyInfo.GetTopic(htArg);
        GridView2.DataBind();
    }
    #endregion

    #region 检测自拟题目的基本情况(如在写作批次中未开通自拟题目，则不能修改；自拟题目开通，如审核未通过能以级按时进行写作，
    //但如等待审核，不允许按时进行论文写作)
    /// <summary>
    /// 检测自拟题目的基本情况
    /// </summary>
    private void IsNotCustomThesisTheme()
    {
        // Applies only when isNotCustomThesisTheme returns true for the batch. Otherwise both
        // notice areas are hidden.
        if (m_StudentApplyInfo.isNotCustomThesisTheme(sWriteBatch))
        {
            //显示审核的结果
            trShowCustomTheme.Visible = true;
            tShow.Visible = true;

            //在审核状态下是否允许写作
            if (m_StudentApplyInfo.noAuditIsAllowWrite(sWriteBatch))
            {
                //不允许
                if (lblAuditState.Text == "等待审核")
                {
                    // When writing is not allowed before approval, a pending title can only be
                    // modified, and btnStart stays hidden.
                    lblShow.Text = "你的自拟题目“" + lblCustomThesisTheme.Text + "”尚未审核，审核通过后才能开始论文写作，请及时查询自拟题目审核结果！";
                    btnSave.Visible = false;
                    btnModify.Visible = true;
                }
                else if (lblAuditState.Text == "审核不通过")
                {
                    // A rejected title shows btnSave to resubmit and hides btnModify.
                    lblShow.Text = "你的自拟题目“" + lblCustomThesisTheme.Text + "”审核不通过，请尽快根据审核意见修改自拟题目提交审核，审核通过后才能参加论文写作。";
                    btnSave.Visible = true;
                    btnModify.Visible = false;
                }
                btnStart.Visible = false;
            }
            else
            {
                //允许
                if (lblAuditState.Text == "等待审核")
                {
                    // When writing is allowed before approval, only the final submission waits for
                    // approval. The same buttons are switched as above.
                    lblShow.Text = "你的自拟题目“" + lblCustomThesisTheme.Text + "”尚未审核，请及时查询自拟题目审核结果，审核通过才能提交终稿稿件！";
                    btnSave.Visible = false;
                    btnModify.Visible = true;
                }
                else if (lblAuditState.Text == "审核不通过")
                {
                    lblShow.Text = "你的自拟题目“" + lblCustomThesisTheme.Text + "”审核不通过，请尽快根据审核意见修改自拟题目提交审核，审核通过后才能提交终稿稿件。";
                    btnSave.Visible = true;
                    btnModify.Visible = false;
                }


            }

            //隐藏这两种情况
            GridView1.Visible = false;
            // Both grids are hidden for any state other than approved. btnStart_Click can show
            // them again.
            GridView2.Visible = false;

            // Approval removes the notices and brings the grids back, whatever the earlier
            // branches set.
            if (lblAuditState.Text == "审核通过")
            {
                trShowCustomTheme.Visible = false;
                tShow.Visible = false;
                GridView1.Visible = true;
                GridView2.Visible = true;

            }

            #region 给课题赋值(给限制时间)
            //给课题赋值(给限制时间)
            if (UniversityCode == "10006" && sWriteBatch == "2601")
            {
                //找出服务器的系统时间
                DateTime dtNow = DateTime.Parse(m_TeacherLogic.GetSystemTime().Rows[0]["time"].ToString());
                // For one university and batch pair, btnModify is disabled once the server time
                // passes this fixed moment.
                string endTimeString = "2009-09-22 12:00:00";
                if (dtNow > DateTime.Parse(endTimeString))
                {
                    btnModify.Enabled = false;
                }
            }

            #region 指定批次论文写作截止时间验证
            // Same server-time cutoff for another university and batch pair.
            if (UniversityCode == "11414" && sWriteBatch == "2542")
            {
                DateTime dtNow = DateTime.Parse(m_TeacherLogic.GetSystemTime().Rows[0]["time"].ToString());
                string etd = "2009-11-03 17:00:00";
                if (dtNow > DateTime.Parse(etd))
                {
                    btnModify.Enabled = false;
                }
            }
            #endregion
        }
            #endregion
        else
        {
            // Custom titles are not in use, so the audit notices stay hidden.
            trShowCustomTheme.Visible = false;
            tShow.Visible = false;
        }
    }
    #endregion

    #region 当前环节提交信息
    /// <summary>
    /// 绑定当时写作环节表格
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        #region 得到当前写作批次下写作时的最后一环节的等级类别

        // The argument table uses WriteTacheID "0" and is built for every row, header and footer
        // included. It feeds the last-stage, final-copy and grade-issue checks.
        Hashtable htArg = new Hashtable();

        htArg.Add("WriteBatchID", sWriteBatch);
        htArg.Add("WriteTacheID", "0");
        htArg.Add("StudentCode", strStudentCode);
        #endregion
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //写作环节代码
            Label lblWriteTacheId = (Label)e.Row.FindControl("writetacheid");
            //提交截至日期
            TimeSpan tsTimeStu = DateTime.Parse(e.Row.Cells[3].Text).Date - DateTime.Today.Date;
            // Cell 3 holds the stage deadline and cell 4 shows the whole days left, with 0 at the
            // floor. A deadline five days ahead shows 5; one already past shows 0.
            e.Row.Cells[4].Text = (tsTimeStu.Days < 0) ? "0" : tsTimeStu.Days.ToString();

            // Cell 9 holds the saved file path here, before it is replaced by the submit link.
            // When present, cell 11 gets a download link whose query values are URL-encoded and
            // the whole href HTML-encoded.
            e.Row.Cells[11].Text = e.Row.Cells[9].Text != "&nbsp;" ? "<a href='" + System.Web.HttpUtility.HtmlEncode("Download.aspx?str=" + System.Web.HttpUtility.UrlEncode(e.Row.Cells[9].Text) + "&studentcode=" + System.Web.HttpUtility.UrlEncode(strStudentCode)) + "' target='_blank'>查看稿件</a>" : "";
            // No grade in cell 8 clears cell 10.
            if (e.Row.Cells[8].Text == "&nbsp;")
            {
                e.Row.Cells[10].Text = "";
            }

            Label lblTacheIndex = (Label)e.Row.FindControl("tacheindex");

            // The last row of GetComposeCourse gives the index of the final stage. It is queried
            // again for each data row.
            DataTable dtLast = m_StudentApplyInfo.GetComposeCourse(htArg);
            int iRow = dtLast.Rows.Count;
            // This is compared with the row's hidden tacheindex to spot the final stage. It needs
            // at least one row.
            int iTacheIndex = Int32.Parse(dtLast.Rows[iRow - 1]["tacheindex"].ToString());
            //判断该行是否为当前写作环节
            if (lblTacheName.Text.Trim() == e.Row.Cells[1].Text.Trim())
            {
                //判断是否定稿
                if (m_TeacherLogic.ConfirmIsSubmit(htArg, "student"))
                {
                    // Only the row whose stage name in cell 1 matches lblTacheName gets a submit
                    // link. A confirmed final copy turns it into an alert.
                    string strAlert = "\"javascript:alert('注意：你的稿件已经定稿，无须再提交电子稿！');\"";
                    e.Row.Cells[9].Text = "<a href=" + strAlert + ">提交稿件</a>";
                }
                else
                {
                    //判断是否已经超过可评阅次数(count表示改环节教师评阅的次数)
                    int iCount = (e.Row.Cells[7].Text.Trim() == "&nbsp;") ? 0 : (Int32.Parse(e.Row.Cells[7].Text.Trim()));
                    // Cell 6 is the allowed review count and cell 7 the reviews done, with a blank
                    // treated as 0. With 3 allowed and 3 done, submission is blocked.
                    if (Int32.Parse(e.Row.Cells[6].Text.Trim()) <= iCount)
                    {
                        string strAlert = "\"javascript:alert('注意：已超过可评阅次数，不能再提交稿件！');\"";
                        e.Row.Cells[9].Text = "<a href=" + strAlert + ">提交稿件</a>";
                    }
                    else
                    {
                        //可以提交稿件
                        e.Row.Cells[9].Text = "<a href=SubmitThesis.aspx?writetacheid=" + lblWriteTacheId.Text + "&writebatchid=" + sWriteBatch + ">提交稿件</a>";
                    }
                }

                // This university and batch pair skips the title-audit block on the final stage.
                if (UniversityCode == "10006" && sWriteBatch == "2601")
                {
                }
                else
                {
                    if (lblAuditState.Text == "等待审核" || lblAuditState.Text == "审核不通过")
                    {
                        //如果学生自拟题目还没有通过审核，则不能提交最后稿件
                        if (lblTacheIndex.Text.ToString() == iTacheIndex.ToString())
                        {
                            // A pending or rejected custom title turns the final stage's submit
                            // link into an alert.
                            string strAlert = "\"javascript:alert('注意：自拟题目审核通过后才能提交终稿稿件！');\"";
                            e.Row.Cells[9].Text = "<a href=" + strAlert + ">提交稿件</a>";
                        }
                    }
                }

            }
            else
            {
                //不允许提交稿件
                if (e.Row.Cells[9].Text != "&nbsp;")
                {
                    //清空
                    e.Row.Cells[9].Text = "";
                }
            }

            //最后环节的成绩未发布时不显示
            if (lblTacheIndex.Text.ToString() == iTacheIndex.ToString())
            {
                // For the final stage, the grade in cell 8 is cleared until the grade is issued.
                bool isGradeIssue = m_StudentApplyInfo.isGradeIssue(htArg);
                if (!isGradeIssue)
                {
                    e.Row.Cells[8].Text = "";
                }
            }

            #region 论文写作环节的链接方式
            // The stage name becomes a link that opens InstallComposeFlow in a dialog. This runs
            // after the name was compared with lblTacheName.
            string linkOpen = "\"javascript:openWindowAdd('" + "InstallComposeFlow.aspx?writetacheid=" + lblWriteTacheId.Text + "&writebatchid=" + sWriteBatch + "','dialogWidth:780px; dialogHeight:480px; scroll:yes; status:no; scrollbars:yes; dialogHide:yes; help:No;')\"";
            e.Row.Cells[1].Text = "<a href=" + linkOpen + ">" + e.Row.Cells[1].Text + "</a>";
            #endregion

            // Checked last, so offline-only students get the alert in cell 9 on every row,
            // replacing any link set above.
            if (isUnderLineWrite)
            {
                //不允许提交稿件
                string strAlert = "\"javascript:alert('注意：您只能在线下进行论文写作！');\"";
                e.Row.Cells[9].Text = "<a href=" + strAlert + ">提交稿件</a>";

            }


        }

    }
    #endregion

    #region 论文课程的问题
    /// <summary>
    /// Sets the delete and reply links for each question row, and shortens long replies into a
    /// preview plus a detail link.
    /// </summary>
    protected void GridView2_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            string strTeacherReply = e.Row.Cells[2].Text;
            string strStudentReply = e.Row.Cells[3].Text;
            bool isNew = false;
            Label lblTopicId = (Label)e.Row.FindControl("topicid");
            string topicid = lblTopicId.Text;
            //删除链接
            if ((strStudentReply == "") || (strStudentReply == "&nbsp;"))
            {
                // No student reply yet shows delete and hides reply.
                LinkButton lbutDelete = (LinkButton)e.Row.FindControl("lbutDelete");
                lbutDelete.Visible = true;

                LinkButton lbutReply = (LinkButton)e.Row.FindControl("lbutReply");
                lbutReply.Visible = false;
            }
            //回复链接
            if ((strTeacherReply == "") || (strTeacherReply == "&nbsp;"))
            {
                // No teacher reply overrides the block above: reply shows and delete hides. It
                // also marks the row so the student reply gets the new-item icon.
                LinkButton lbutDelete = (LinkButton)e.Row.FindControl("lbutDelete");
                lbutDelete.Visible = false;

                LinkButton lbutReply = (LinkButton)e.Row.FindControl("lbutReply");
                lbutReply.Visible = true;
                lbutReply.Text = BasePage.SetViewMessage("topicid=" + topicid + "&ren=student&state=reply", "回复", "update", true);
                isNew = true;
            }

            //老师回复
            if (strTeacherReply.Length > 10)
            {
                // The length test uses the raw text, and the preview uses the first 10 characters
                // after "<br>" is removed. For example, "abc<br>defghijkl" becomes "abcdefghij...
                // " with a detail link.
                string sendStr = strTeacherReply.Replace("<br>", "") + " ";
                sendStr = sendStr.Substring(0, Math.Min(10, sendStr.Length));
                string strLink = BasePage.SetViewMessage("topicid=" + topicid + "&ren=student&writebatchid=" + sWriteBatch + "&studentcode=" + TempTable.Rows[0]["studentcode"].ToString()
                    , "详细", "select", false);
                e.Row.Cells[2].Text = sendStr + "... " + strLink;
            }

            //学生回复
            if (e.Row.Cells[3].Text.Replace("&nbsp;", "").Trim().Length > 0)
            {
                string sendStr = strStudentReply.Replace("<br>", "") + " ";
                string strLink = "";
                // Only replies longer than 10 characters are cut to a 10-character preview with a
                // detail link. Shorter ones are shown whole.
                if (strStudentReply.Length > 10)
                {
                    strLink = BasePage.SetViewMessage("topicid=" + topicid + "&ren=teacher&writebatchid=" + sWriteBatch +
                        "&studentcode=" + TempTable.Rows[0]["studentcode"].ToString()
                        , "详细", "select", false);
                    sendStr = sendStr.Substring(0, Math.Min(10, sendStr.Length)) + "... ";
                }
                // The icon path is rooted at WebUtility.AppPath.
                string imgStr = string.Format("<img src= \"{0}/App_Themes/ThemeDefault/images/tIcos/newimg.gif\">", WebUtility.AppPath);
                if (isNew)
                {
                    e.Row.Cells[3].Text = sendStr + imgStr + " " + strLink;
                }
                else
                {
                    e.Row.Cells[3].Text = sendStr + strLink;
                }

            }


        }
    }
    /// <summary>
    /// 对于点击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridView2_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // A local logic instance is used here, separate from the field.
        StudentThesisLogic m_StudentApplyInfo = new StudentThesisLogic();
        Hashtable htArg = new Hashtable();
        string strTopicID = "";
        // CommandArgument is taken as the row index in GridView2.
        int index = Convert.ToInt32(e.CommandArgument);                 //删除学生写的论文课程问题

        Label lblTopicId = (Label)GridView2.Rows[index].FindControl("topicid");
        switch (e.CommandName)
        {
            case "删除":
                strTopicID = lblTopicId.Text;
                htArg.Clear();
                htArg.Add("topicid", strTopicID);
                if (m_StudentApplyInfo.DeleteTopic(htArg, out sAlertMessage))
                {
                }
                else
                {
                    lblPrompt.Text = sAlertMessage;
                }
                // Every command ends by reloading the same URL. That request is not a postback, so
                // Page_Load rebinds the list.
                Response.Redirect(Request.RawUrl);
                break;
            default:
                Response.Redirect(Request.RawUrl);
                break;
        }
    }
    #endregion

    #region 编码方法
    /// <summary>
    /// URL-encodes a value through the server utility.
    /// </summary>
    protected string GetEncodeText(string strSource)
    {
        return (Server.UrlEncode(strSource));
    }
    #endregion

    /// <summary>
    /// Rejects an empty or "&amp;nbsp;" title, then saves it for this student and batch through
    /// ModifyCustomTitle. Only a successful save shows an alert.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (txtModify.Text == "" || txtModify.Text == "&nbsp;")
        {
            ScriptManager.RegisterStartupScript(btnSave, GetType(), "jump", "alert('注意：自拟题目必须填写，请填写！');", true);
            return;
        }
        Hashtable ht = new Hashtable();
        ht.Add("StudentCode", strStudentCode);
        ht.Add("WriteBatchid", sWriteBatch);
        ht.Add("CustomTitle", txtModify.Text);
        if (m_StudentApplyInfo.ModifyCustomTitle(ht))
        {
            ScriptManager.RegisterStartupScript(btnSave, GetType(), "jump", "alert('自拟题目保存成功！');", true);
            return;
        }
    }
    /// <summary>
    /// Runs the same validation and ModifyCustomTitle call as btnSave_Click; only the success
    /// message differs.
    /// </summary>
    protected void btnModify_Click(object sender, EventArgs e)
    {
        if (txtModify.Text == "" || txtModify.Text == "&nbsp;")
        {
            ScriptManager.RegisterStartupScript(btnModify, GetType(), "jump", "alert('注意：自拟题目必须填写，请填写！');", true);
            return;
        }
        Hashtable ht = new Hashtable();
        ht.Add("StudentCode", strStudentCode);
        ht.Add("WriteBatchid", sWriteBatch);
        ht.Add("CustomTitle", txtModify.Text);
        if (m_StudentApplyInfo.ModifyCustomTitle(ht))
        {
            ScriptManager.RegisterStartupScript(btnModify, GetType(), "jump", "alert('自拟题目修改成功！');", true);
            return;
        }

    }
    /// <summary>
    /// Shows the grids and the topic and tutor labels that IsNotCustomThesisTheme may have hidden.
    /// It does not reload any data.
    /// </summary>
    protected void btnStart_Click(object sender, EventArgs e)
    {
        GridView1.Visible = true;
        GridView2.Visible = true;
        lblTopic.Visible = true;
        lblTutorial.Visible = true;
    }
}
