/*
 * Runs a student's thesis application and topic selection page for one writing batch. Page_Load
 * fills the profile labels and binds the batch dropdown, then calls
 * ddlWritebatch_SelectedIndexChanged. That handler uses the batch's selectthemetype, the student's
 * apply state and the university code to choose between the application panel, the topic selection
 * panels or both, and then runs a *Vilidate method that may switch buttons and checkboxes off. The
 * student code, batch rows and condition table are kept in ViewState so later postbacks can reuse
 * them without reloading: save, cancel, checkbox changes, grid commands and paging. Apply, cancel
 * and GridView1 command writes end in a redirect to the same URL, which rebuilds the page from a
 * fresh first request.
 */
using System;
using System.Data;
using System.Web;
using System.Collections;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Teaching;

/// <summary>
/// The protected fields are the user control's markup controls. All state that must survive a
/// postback is kept in the ViewState-backed properties below, because a new instance is created for
/// every request.
/// </summary>
public class StudentCenter_Thesis_ApplyTopics : System.Web.UI.UserControl
{
    protected Label lblPrompt;
    protected DropDownList ddlWritebatch;
    protected Label lblWritebatchName;
    protected Label lblBatchcode;
    protected Label lblLcenter;
    protected Label lblLname;
    protected Label lblRealname;
    protected Label lblStudentcode;
    protected Label lblSname;
    protected HtmlTableRow apply1;
    protected Label lblApplystate;
    protected Label lblStuapplyetime;
    protected HtmlTableRow selecttheme1;
    protected Label lblSelectstate;
    protected Label lblStuSelectedMax;
    protected HtmlTableRow selecttheme2;
    protected Label lblEndDate;
    protected Label txtTitle;
    protected GridView GridViewRusult;
    protected Label id;
    protected Label Prompt;
    protected Label conditioncode;
    protected Label lblRemark;
    protected HtmlTable apply2;
    protected Button btnApplySave;
    protected Button btnCancel;
    protected GridView GridView1;
    protected Label themeid1;
    protected TextBox txtcustomtitle;
    protected TextBox oldCustomtitle;
    protected LinkButton lbutUp;
    protected LinkButton lbutDown;
    protected LinkButton lbutDelete;
    protected LinkButton lbutModify;
    protected GridView GridView2;
    protected Label themeid2;
    protected CheckBox chkSelect;
    protected LinkButton LinkButton1;
    protected LinkButton LinkButton2;
    protected LinkButton LinkButton3;
    protected LinkButton LinkButton4;
    protected Label Label1;
    protected TextBox TextBox1;
    protected Button Button1;
    protected HtmlTable selecttheme3;
    protected HtmlTableRow showCustomThesisTheme;
    protected TextBox txtCustomThesisTheme;
    protected Label lbl;
    protected Button btnSave;
    protected HtmlTable studentTozheda;
    protected Label Label3;
    protected Button btnSubmit;
    protected Label Label2;

    /// <summary>
    /// Holds the last message from checkCondition, or from a logic-layer call that returns one
    /// through an out parameter. Because each request builds a new instance, it starts empty every
    /// time.
    /// </summary>
    protected string sAlertMessage = "";

    /// <summary>
    /// Every student-side read and write goes through this logic object. It is created per request
    /// like the rest of the instance.
    /// </summary>
    protected StudentThesisLogic m_StudentApplyInfo = new StudentThesisLogic();

    /// <summary>
    /// Used here only for GetSystemTime, which supplies the current time for the date window
    /// checks.
    /// </summary>
    protected TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();

    /// <summary>
    /// 学号
    /// </summary>
    protected string strStudentCode
    {
        // Set once in Page_Load on the first request and read on every later postback. A redirect
        // to the same URL is a fresh request, so Page_Load sets it again.
        get { return (string)(this.ViewState["StudentCode"]); }
        set { this.ViewState["StudentCode"] = value; }
    }

    /// <summary>
    /// 学校代码
    /// </summary>
    protected string strUniversityCode
    {
        // Compared against the special-cased code "10335" in Page_Load and
        // ddlWritebatch_SelectedIndexChanged to switch to the external-platform layout.
        get { return (string)(this.ViewState["UniversityCode"]); }
        set { this.ViewState["UniversityCode"] = value; }
    }

    /// <summary>
    /// 选题主键
    /// </summary>
    protected string strThemeid
    {
        // Set from the themeid2 label of the ticked GridView2 row by chkSelect_CheckedChanged and
        // chkSelected. It stays null until the first tick, and btnSave_Click rejects a null or
        // empty value.
        get { return (string)this.ViewState["strThemeid"]; }
        set { this.ViewState["strThemeid"] = value; }
    }

    /// <summary>
    /// 是否是自拟选题
    /// </summary>
    protected bool isCustomThesisTheme
    {
        // Set in ddlWritebatch_SelectedIndexChanged. Reading it earlier unboxes a null ViewState
        // entry and throws, so GridView1_RowDataBound and DataBind rely on that handler having run
        // first.
        get { return (bool)this.ViewState["isCustomThesisTheme"]; }
        set { this.ViewState["isCustomThesisTheme"] = value; }
    }

    protected string strSelectThemeType
    {
        // The value "1" selects the flow that has an application step before topic selection; any
        // other value goes straight to selection. GridView1_RowCommand also uses it to choose
        // between DeleteStudentTheme and DeleteStudentApplyTheme.
        get { return (string)this.ViewState["SelectThemeType"]; }
        set { this.ViewState["SelectThemeType"] = value; }
    }

    /// <summary>
    /// 数据表、数据集
    /// </summary>
    protected DataTable TempTable
    {
        // Only row 0 is used. It supplies coursestat, Applystate, writebatchname, Stuapplyetime,
        // writebatchstate and the batch keys, and it is the row passed to GetApplyState,
        // AddBatchStudent and DeleteBatchStudent.
        get { return (DataTable)this.ViewState["TempTable"]; }
        set { this.ViewState["TempTable"] = value; }
    }

    protected DataTable TempTableTopics
    {
        // Comes from GetStudent for the selected batch. Row 0 feeds CanSelectTheme and the
        // StuSelectedMax label, and chkSelect_CheckedChanged and chkSelected expect it to hold a
        // row.
        get { return (DataTable)this.ViewState["TempTableTopics"]; }
        set { this.ViewState["TempTableTopics"] = value; }
    }

    protected DataTable GridView2Table
    {
        // Kept so GridView2_PageIndexChanging can rebind the topic list without querying it again.
        get { return (DataTable)this.ViewState["GridView2Table"]; }
        set { this.ViewState["GridView2Table"] = value; }
    }

    /// <summary>
    /// 论文申请条件
    /// </summary>
    protected DataTable DTableCondition
    {
        // Loaded for the batch, recruit batch, level and speciality of the apply row. An empty
        // table makes ApplyPageVilidate and SelectThemePageVilidate report that the speciality is
        // not in the batch.
        get { return (DataTable)this.ViewState["dtCondition"]; }
        set { this.ViewState["dtCondition"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request builds the page. Postbacks rely on ViewState and the controls'
        // own state.
        if (!this.Page.IsPostBack)
        {
            #region 初始化页面
            //获取学员信息
            StudentSchoolInfo m_stuInfo = WebSession.StudentSchoolInfomation;
            // The student's codes and IDs come from the session record. The profile labels below
            // are resolved from those IDs by separate lookups.
            strStudentCode = m_stuInfo.StudentCode;
            strUniversityCode = m_stuInfo.UniversityCode;
            //姓名
            lblRealname.Text = WebSession.User.RealName;
            //学号
            lblStudentcode.Text = strStudentCode;
            //年级
            lblBatchcode.Text = new RecruitBatchLogic().GetCodeById(m_stuInfo.RecruitBatchID);
            //层次
            lblLname.Text = new LevelLogic().GetNameById(m_stuInfo.LevelID);
            //专业
            lblSname.Text = new SpecialityLogic().GetNameById(m_stuInfo.SpecialityID);
            //学习中心
            lblLcenter.Text = new LearningCenterLogic().GetNameById(m_stuInfo.LcenterCode);
            
            // dDdlBatch rows mean the student is already tied to a batch. dtBatch2 is the list the
            // dropdown is bound to.
            DataTable dDdlBatch = m_StudentApplyInfo.GetApplyBatch(strUniversityCode, strStudentCode);
            DataTable dtBatch2 = m_StudentApplyInfo.GetNoIssueWritebatch(strUniversityCode, strStudentCode);
            // With no rows in dtBatch2 the dropdown would be empty, and int.Parse on its empty
            // SelectedValue would throw later. The page is therefore closed here before the
            // handler runs.
            if (dtBatch2 == null || dtBatch2.Rows.Count == 0)
            {
                lblPrompt.Text = "注意：你的专业不在当前论文写作批次当中，不能选题！";
                txtTitle.Text = "注意：你当前还不符合申请选题条件！";
                GridViewRusult.Visible = false;
                GridView1.Visible = false;
                GridView2.Visible = false;
                btnSave.Visible = false;
                btnCancel.Visible = false;
                btnApplySave.Visible = false;
                studentTozheda.Visible = false;
                return;
            }
            // When the student has no batch yet, they may choose one, and a single option is
            // locked because there is nothing to choose. When a batch row exists, its WRITEBATCHID
            // is selected and the dropdown is locked to keep the student in that batch.
            if (dDdlBatch.Rows.Count == 0)
            {
                ddlWritebatch.DataTextField = "batchcode";
                ddlWritebatch.DataValueField = "writebatchid";
                ddlWritebatch.DataSource = dtBatch2;
                ddlWritebatch.DataBind();
                if (dtBatch2.Rows.Count == 1)
                    ddlWritebatch.Enabled = false;
            }
            else
            {
                ddlWritebatch.DataTextField = "batchcode";
                ddlWritebatch.DataValueField = "writebatchid";
                ddlWritebatch.DataSource = dtBatch2;
                ddlWritebatch.DataBind();
                ddlWritebatch.SelectedValue = dDdlBatch.Rows[0]["WRITEBATCHID"].ToString();
                ddlWritebatch.Enabled = false;
            }

            //特定学校专门做一下判断
            if (strUniversityCode == "10335")
            {
                studentTozheda.Visible = true;
                btnSubmit.Enabled = true;
                btnSubmit.ToolTip = "登录到浙大论文平台进行选题写作";
                btnSubmit.OnClientClick = "window.open('Login.aspx','_blank')";
            }
            else
                studentTozheda.Visible = false;
            #endregion

            #region 已经申请、选题的情况
            // Loaded for whatever batch the dropdown now shows. A coursestat of "02" in row 0 ends
            // the page below before the normal flow.
            TempTable = m_StudentApplyInfo.StudentApplyInformation(strStudentCode, ddlWritebatch.SelectedValue);
            //选修课批次包含论文选题库情况
            if (TempTable.Rows.Count > 0)
            {
                // This branch shows a finished state and returns, so
                // ddlWritebatch_SelectedIndexChanged is never called on this path.
                if (TempTable.Rows[0]["coursestat"].ToString() == "02" ||
                    (TempTable.Rows[0]["coursestat"].ToString() == "03" && dtBatch2.Rows.Count==0))
                {
                    //需要查询是什么原因造成的
                    Hashtable htb = new Hashtable();
                    htb.Add("WriteBatchID", ddlWritebatch.SelectedValue);
                    htb.Add("StudentCode", strStudentCode);
                    // The final-compose lookup is keyed by batch and student. An empty result only
                    // changes the prompt; otherwise the batch details and final-result message are
                    // shown.
                    DataTable dtb = m_StudentApplyInfo.GetStudentFinalCompose(htb);
                    //已经完成学习
                    if (dtb == null || dtb.Rows.Count == 0)
                    {
                        lblPrompt.Text = "您好！您没有在平台提交过毕业论文，请使用‘考试成绩’功能查看成绩！";
                    }
                    else
                    {
                        lblWritebatchName.Text = dtb.Rows[0]["writebatchname"].ToString();
                        lblStuSelectedMax.Text = dtb.Rows[0]["StuSelectedMax"].ToString();
                        // Shows the window as "begin —— end" using the default DateTime text for
                        // the server culture.
                        lblEndDate.Text = Convert.ToDateTime(dtb.Rows[0]["applyBTime"]) + " —— " + Convert.ToDateTime(dtb.Rows[0]["applyETime"]);
                        lblLcenter.Text = TempTable.Rows[0]["lcentername"].ToString();
                        lblPrompt.Text = "您好！您已完成本次论文写作，请查看论文最终成绩！";
                        lblSelectstate.Text = "<font Color='red'>已经完成学习</font>";
                        ddlWritebatch.DataTextField = "batchcode";
                        ddlWritebatch.DataValueField = "writebatchid";
                        // The dropdown is rebound to the final-compose rows, so those rows must
                        // carry batchcode and writebatchid columns.
                        ddlWritebatch.DataSource = dtb;
                        ddlWritebatch.DataBind();
                    }

                    ddlWritebatch.Enabled = false;
                    txtTitle.Visible = false;
                    btnSave.Visible = false;
                    return;
                }
            }

            //绑定论文批次
            if (dDdlBatch.Rows.Count == 0)
            {
                ddlWritebatch.DataTextField = "batchcode";
                ddlWritebatch.DataValueField = "writebatchid";
                ddlWritebatch.DataSource = dtBatch2;
                ddlWritebatch.DataBind();

                // GetThesisBatch must return a row for the selected batch, and SelectedValue must
                // be numeric for int.Parse.
                strSelectThemeType = m_StudentApplyInfo.GetThesisBatch(int.Parse(ddlWritebatch.SelectedValue)).Rows[0]["selectthemetype"].ToString();
                // With several batches to choose from, the label says whether an application or a
                // selection is pending, and apply and cancel stay off until a batch is handled.
                if (dtBatch2.Rows.Count > 1)
                {
                    //尚末申请
                    if (strSelectThemeType == "1")
                        lblWritebatchName.Text = "尚末申请";
                    //尚末选题
                    else
                        lblWritebatchName.Text = "尚末选题";
                    btnCancel.Enabled = false;
                    btnApplySave.Enabled = false;
                }
                else
                {
                    ddlWritebatch.Enabled = false;
                }
            }
            else
            {
                ddlWritebatch.DataTextField = "batchcode";
                ddlWritebatch.DataValueField = "writebatchid";
                ddlWritebatch.DataSource = dtBatch2;
                ddlWritebatch.DataBind();
                ddlWritebatch.SelectedValue = dDdlBatch.Rows[0]["WRITEBATCHID"].ToString();
                ddlWritebatch.Enabled = false;

            #endregion
            }
            // The arguments are never read, so passing null runs the same rebuild the first
            // request needs as a user's dropdown change would.
            ddlWritebatch_SelectedIndexChanged(null, null);
        }
    }

    /// <summary>
    /// Rebuilds the whole page for the batch in SelectedValue. It clears the prompt, status and
    /// title first so no text from the previous batch remains, and it re-enables the save button,
    /// which later checks may turn off again.
    /// </summary>
    protected void ddlWritebatch_SelectedIndexChanged(object sender, EventArgs e)
    {
        lblSelectstate.Text = "";
        GridView2.Visible = false;
        GridViewRusult.Visible = false;
        btnSave.Visible = true;
        btnSave.Enabled = true;
        lblPrompt.Text = "";
        txtTitle.Text = "";
        //选题类型
        strSelectThemeType = m_StudentApplyInfo.GetThesisBatch(int.Parse(ddlWritebatch.SelectedValue)).Rows[0]["selectthemetype"].ToString();

        // The returned value is stored as is. When true, DataBind shows the custom title input and
        // GridView1 columns 3, 4, 6 and 7, and GridView1_RowDataBound keeps the modify button.
        isCustomThesisTheme = m_StudentApplyInfo.isNotCustomThesisTheme(this.ddlWritebatch.SelectedValue);

        #region 已经申请、选题的情况
        TempTable = m_StudentApplyInfo.StudentApplyInformation(strStudentCode, ddlWritebatch.SelectedValue);
        // Without apply information for this batch there is nothing started, so every action is
        // hidden. Because of this return, the code below can read TempTable row 0.
        if (TempTable == null || TempTable.Rows.Count == 0)
        {
            lblPrompt.Text = "注意：还没有开始论文写作！";
            txtTitle.Text = "注意：还没有开始论文写作！";
            GridViewRusult.Visible = false;
            GridView1.Visible = false;
            GridView2.Visible = false;
            btnSave.Visible = false;
            btnCancel.Visible = false;
            btnApplySave.Visible = false;
            return;
        }
        #endregion

        #region 添加论文审核条件处提醒
        DataTable m_StuThesisApply = TempTable;
        // tempFlag chooses the application panel when the type is "1", and for the special
        // university code it also enables the apply button. btnSave_Click makes the same call to
        // choose between AddApplyTopics and AddStudentTheme.
        bool tempFlag = m_StudentApplyInfo.GetApplyState(m_StuThesisApply.Rows[0], strStudentCode);
        #region 赋值
        // The key names must match what GetThesisApplyCondition reads. Values are taken as text
        // from the apply row.
        Hashtable htb = new Hashtable();
        htb.Add("writebatchid", m_StuThesisApply.Rows[0]["writebatchid"].ToString());
        htb.Add("recruitbatchid", m_StuThesisApply.Rows[0]["recruitbatchid"].ToString());
        htb.Add("levelid", m_StuThesisApply.Rows[0]["levelid"].ToString());
        htb.Add("specialityid", m_StuThesisApply.Rows[0]["specialityid"].ToString());
        #endregion
        DTableCondition = m_StudentApplyInfo.GetThesisApplyCondition(htb);
        #endregion

        #region 绑定数据
        // Application stage. The apply panels are shown and the selection panels hidden. A
        // coursestat of "02" disables both buttons and returns, except for the special university
        // code, which continues to its block below. Otherwise the condition grid is bound before
        // SetRemark and ApplyPageVilidate, because both read GridViewRusult rows.
        if (strSelectThemeType == "1" && tempFlag)
        {
            lblSelectstate.Text = "尚末申请";
            lblPrompt.Text = "";
            apply1.Visible = true;
            apply2.Visible = true;
            btnApplySave.Enabled = false;
            btnCancel.Enabled = false;
            selecttheme1.Visible = false;
            selecttheme2.Visible = false;
            selecttheme3.Visible = false;
            GridView1.Visible = false;
            GridView2.Visible = false;
           
            if (TempTable.Rows.Count == 0)
            {
                lblApplystate.Text = "当前不符合申请条件";
                txtTitle.Text = "注意：你当前还不符合申请条件！";
                btnCancel.Enabled = false;
                btnApplySave.Enabled = false;
                return;
            }

            lblApplystate.Text = TempTable.Rows[0]["Applystate"].ToString();
            lblWritebatchName.Text = TempTable.Rows[0]["writebatchname"].ToString();
            lblStuapplyetime.Text = TempTable.Rows[0]["Stuapplyetime"].ToString();

            //完成学习
            if (TempTable.Rows[0]["coursestat"].ToString() == "02")
            {
                lblPrompt.Text = "您好！您已完成本次论文写作，请查看论文最终成绩！";
                lblApplystate.Text = "已经完成学习";
                lblWritebatchName.Text = TempTable.Rows[0]["writebatchname"].ToString();
                btnCancel.Enabled = false;
                btnApplySave.Enabled = false;
                if (strUniversityCode != "10335")
                {
                    return;
                }
                lblPrompt.Text = "登录到浙大论文平台后可以进行选题写作，如果浙大没有开放论文平台可能会出错";
            }
            else
            {
                // GetApplyCondition yields the condition rows shown in GridViewRusult. An empty
                // result means there is nothing to check against, so applying is turned off.
                DataTable dtb = m_StudentApplyInfo.GetApplyCondition(TempTable, strStudentCode);
                if (dtb == null || dtb.Rows.Count == 0)
                {
                    lblPrompt.Text = "注意：你当前不符合申请条件！";
                    lblApplystate.Text = "当前不符合申请条件";
                    btnCancel.Enabled = false;
                    btnApplySave.Enabled = false;
                    GridViewRusult.Visible = false;
                    return;
                }

                GridViewRusult.Visible = true;
                btnCancel.Enabled = false;
                // The apply button is enabled here, and ApplyPageVilidate may switch it off again.
                btnApplySave.Enabled = true;
                GridViewRusult.DataSource = dtb.DefaultView;
                GridViewRusult.DataBind();

                SetRemark();
                ApplyPageVilidate(TempTable);
            }

        }
        else if (strUniversityCode != "10335")
        {
            //尚未申请
            if (strSelectThemeType == "1" && !tempFlag)
            {
                lblPrompt.Text = "";
                apply1.Visible = true;
                apply2.Visible = true;
                btnApplySave.Enabled = false;
                btnCancel.Enabled = false;
                selecttheme1.Visible = false;
                selecttheme2.Visible = false;
                selecttheme3.Visible = false;
                GridView1.Visible = false;
                GridView2.Visible = false;

                lblApplystate.Text = TempTable.Rows[0]["Applystate"].ToString();
                lblWritebatchName.Text = TempTable.Rows[0]["writebatchname"].ToString();
                lblStuapplyetime.Text = TempTable.Rows[0]["Stuapplyetime"].ToString();
                DataTable dtb = m_StudentApplyInfo.GetApplyCondition(TempTable, strStudentCode);
                if (dtb != null && dtb.Rows.Count != 0 )
                {
                    GridViewRusult.Visible = true;
                    GridViewRusult.DataSource = dtb.DefaultView;
                    GridViewRusult.DataBind();
                    SetRemark();
                }
                if (lblApplystate.Text == "等待审核")
                {
                    lblPrompt.Text = "注意：审核通过后才可以继续选题写作，请等待审核！";
                    btnCancel.Enabled = true;
                    return;
                }
            }

            //尚末选题
            lblSelectstate.Text = "尚末选题";
            // For type "1" the apply panel stays visible with cancel enabled so the application
            // can be withdrawn. Other types hide it.
            if (strSelectThemeType == "1")
            {
                apply2.Visible = true;
                btnApplySave.Enabled = false;
                btnCancel.Enabled = true;
            }
            else
            {
                apply2.Visible = false;
            }
            apply1.Visible = false;
            selecttheme1.Visible = true;
            selecttheme2.Visible = true;
            selecttheme3.Visible = true;
            GridView1.Visible = true;
            GridView2.Visible = true;

            if (TempTable.Rows.Count == 0)
            {
                lblSelectstate.Text = "<font Color='red'>当前不符合选题条件</font>";
                txtTitle.Text = "注意：你当前还不符合选题条件！";
                btnSave.Enabled = false;
                return;
            }
            lblWritebatchName.Text = TempTable.Rows[0]["writebatchname"].ToString();

            // The same condition rows bound here are later read by checkCondition inside
            // SelectThemePageVilidate.
            DataTable dtbA = m_StudentApplyInfo.GetApplyCondition(TempTable, strStudentCode);
            if (dtbA == null || dtbA.Rows.Count == 0)
            {
                lblPrompt.Text = "注意：你当前不符合选题条件！";
                lblSelectstate.Text = "<font Color='red'>当前不符合选题条件</font>";
                btnSave.Enabled = false;
                return;
            }

            GridViewRusult.Visible = true;
            GridViewRusult.DataSource = dtbA.DefaultView;
            GridViewRusult.DataBind();

            SetRemark();
            // Only when GetStudent returns a row are the selection limit label, GridView1 and the
            // topic list filled.
            TempTableTopics = this.m_StudentApplyInfo.GetStudent(strStudentCode, this.ddlWritebatch.SelectedValue);
            if (TempTableTopics != null && TempTableTopics.Rows.Count > 0)
            {
                var dtStudent = TempTableTopics;
                lblStuSelectedMax.Text = TempTableTopics.Rows[0]["StuSelectedMax"].ToString();

                // This resolves to the private DataBind below. It rebinds GridView1 with the
                // chosen topics and toggles the custom title columns; it does not bind the whole
                // control tree.
                this.DataBind();

                #region 选题内容
                //显示选题内容
                GridView2Table = m_StudentApplyInfo.CanSelectTheme(dtStudent.Rows[0]);
                if (GridView2Table != null)
                {
                    GridView2.Visible = true;
                    GridView2.DataSource = GridView2Table;
                    GridView2.DataBind();

                    if (GridView2Table.Rows.Count > 0)
                    {
                        btnSave.Enabled = true;
                    }
                    else
                    {
                        lblPrompt.Text = "抱歉，现在没有论文选题可选！";
                        GridViewRusult.Enabled = false;
                        btnSave.Enabled = false;
                        return;
                    }
                }

                #endregion
            }
            //是否存在不需要审核的列表
            if (m_StudentApplyInfo.isNotExistUnderLineWriteList(strStudentCode, this.ddlWritebatch.SelectedValue))
            {
                lblPrompt.Text = "您好！您不能在网上写作，详情请咨询学习中心。";
                GridViewRusult.Visible = false;
                GridView2.Visible = false;
                btnSave.Enabled = false;
                return;
            }
            
            // Runs last so the condition and date window checks have the final word on buttons and
            // checkboxes.
            SelectThemePageVilidate(TempTable);
        }
        #endregion

        #region 特定学校
        // Runs after the application branch, or on its own, for the special university code. Topic
        // selection is hidden, and the apply button follows tempFlag.
        if (strUniversityCode == "10335")
        {
            selecttheme1.Visible = false;
            selecttheme2.Visible = false;
            selecttheme3.Visible = false;
            GridView1.Visible = false;
            GridView2.Visible = false;
            btnSave.Visible = false;

            if (!tempFlag)
            {
                btnApplySave.Enabled = false;
            }
            else
            {
                btnApplySave.Enabled = true;
                btnCancel.Enabled = false;
            }
            if (TempTable.Rows.Count > 0)
            {
                // lblStuapplyetime must be filled before SelectThemePageVilidate10335, which
                // parses it as a date.
                lblApplystate.Text = TempTable.Rows[0]["Applystate"].ToString();
                lblWritebatchName.Text = TempTable.Rows[0]["writebatchname"].ToString();
                lblStuapplyetime.Text = TempTable.Rows[0]["Stuapplyetime"].ToString();
            }
            DataTable dtb = m_StudentApplyInfo.GetApplyCondition(TempTable, strStudentCode);
            if (dtb != null && dtb.Rows.Count != 0 )
            {
                GridViewRusult.Visible = true;
                GridViewRusult.DataSource = dtb.DefaultView;
                GridViewRusult.DataBind();
                SetRemark();
            }
            // An application waiting for review can still be cancelled.
            if (lblApplystate.Text == "等待审核")
            {
                btnCancel.Enabled = true;
            }
            
            SelectThemePageVilidate10335(TempTable);
        }
        #endregion

    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// 论文申请的页面校验
    /// </summary>
    /// <param name="dtBatch"></param>
    private void ApplyPageVilidate(DataTable dtBatch)
    {
        // The checks run in order and can only disable buttons, never enable them. A failing
        // checkCondition replaces any earlier prompt with its own message.
        if (dtBatch.Rows[0]["writebatchstate"].ToString() == "-1")
        {
            lblPrompt.Text = "注意：论文申请时间已过！";
            btnCancel.Enabled = false;
            btnApplySave.Enabled = false;
        }
        else if (DTableCondition.Rows.Count == 0)
        {
            lblPrompt.Text = "注意：你的专业不在当前论文写作批次当中，不能申请！";
            txtTitle.Text = "注意：你当前还不符合申请条件！";
            btnCancel.Enabled = false;
            btnApplySave.Enabled = false;
        }

        // An empty condition grid, or an empty batch code label from Page_Load, also blocks
        // applying and cancelling.
        if (GridViewRusult.Rows.Count == 0 || lblBatchcode.Text == "")
        {
            btnCancel.Enabled = false;
            btnApplySave.Enabled = false;
        }

        //校验是否符合论文申请条件
        bool flag = checkCondition();
        if (!flag)
        {
            lblPrompt.Text = sAlertMessage;
            btnCancel.Enabled = false;
            btnApplySave.Enabled = false;
        }
    }

    /// <summary>
    /// 选题页面的校验
    /// </summary>
    /// <param name="dtBatch"></param>
    private void SelectThemePageVilidate10335(DataTable dtBatch)
    {
        // The current time is taken from column "time" of GetSystemTime row 0, not from
        // DateTime.Now.
        DateTime curTime = DateTime.Parse(m_TeacherLogic.GetSystemTime().Rows[0]["time"].ToString());
        // Once the student apply end time has passed, both apply and cancel are disabled.
        if (Convert.ToDateTime(lblStuapplyetime.Text) < curTime)
        {
            lblPrompt.Text = "注意：论文申请时间已过！";
            btnCancel.Enabled = false;
            btnApplySave.Enabled = false;
            return;
        }
    }
    /// <summary>
    /// 选题页面的校验
    /// </summary>
    /// <param name="dtBatch"></param>
    private void SelectThemePageVilidate(DataTable dtBatch)
    {
        // Without a selected batch there is no window to check, so the method does nothing.
        int writebatchid = 0;
        if (!string.IsNullOrEmpty(ddlWritebatch.SelectedValue))
            writebatchid = int.Parse(ddlWritebatch.SelectedValue);
        else
            return;

        DataTable m_ddlSelectTable = m_StudentApplyInfo.GetThesisBatch(writebatchid);
        DateTime curTime = DateTime.Parse(m_TeacherLogic.GetSystemTime().Rows[0]["time"].ToString());
        
        // When GetThesisBatch returns no row, no check is made and the controls stay as they were
        // bound.
        if (m_ddlSelectTable.Rows.Count > 0)
        {
            lblEndDate.Text = Convert.ToDateTime(m_ddlSelectTable.Rows[0]["applyBTime"]) + " —— " + Convert.ToDateTime(m_ddlSelectTable.Rows[0]["applyETime"]);
            // Returning here skips the condition and time checks, because the selection panels are
            // already hidden.
            if (DTableCondition.Rows.Count == 0)
            {
                lblPrompt.Text = "注意：你的专业不在当前论文写作批次当中，不能选题！";
                txtTitle.Text = "注意：你当前还不符合选题条件！";
                GridViewRusult.Visible = false;
                GridView1.Visible = false;
                GridView2.Visible = false;
                btnSave.Visible = false;
                return;
            }

            //校验是否符合论文申请条件
            bool flag = checkCondition();
            if (!flag)
            {
                lblPrompt.Text = sAlertMessage;
                btnSave.Enabled = false;
                //禁用勾选框
                foreach (GridViewRow gridrow in GridView2.Rows)
                {
                    CheckBox checkbox = (CheckBox)gridrow.FindControl("chkSelect");
                    checkbox.Enabled = false;
                }
                return;
            }

            // Three cases. Before applyBTime, the chosen list is hidden and ticking is locked.
            // After applyETime, the chosen list is shown read-only except for custom title fixes.
            // Inside the window nothing is changed. The begin time is tested first, so a batch
            // whose begin is still ahead never reaches the end-time case.
            if (Convert.ToDateTime(m_ddlSelectTable.Rows[0]["applyBTime"]) > curTime)
            {
                GridView1.Visible = false;
                //禁用勾选框
                foreach (GridViewRow gridrow in GridView2.Rows)
                {
                    CheckBox checkbox = (CheckBox)gridrow.FindControl("chkSelect");
                    checkbox.Enabled = false;
                }
                lblPrompt.Text = "请注意：目前不在选题时间！";
                txtTitle.Text = "请注意：目前不在选题时间！";
                btnSave.Visible = false;
                return;
            }
            else if (Convert.ToDateTime(m_ddlSelectTable.Rows[0]["applyETime"]) < curTime)
            {
                GridView1.Visible = true;
                //如果修改自拟选题，可以再次修改
                foreach (GridViewRow gridrow in GridView1.Rows)
                {
                    LinkButton lbutUp = (LinkButton)gridrow.FindControl("lbutUp");
                    lbutUp.Enabled = false;
                    LinkButton lbutDown = (LinkButton)gridrow.FindControl("lbutDown");
                    lbutDown.Enabled = false;
                    LinkButton lbutDelete = (LinkButton)gridrow.FindControl("lbutDelete");
                    lbutDelete.Enabled = false;

                    // Editing stays possible only for a custom-title batch, on a row whose status
                    // cell (column 4) reads "审核不通过", and only while isGradeIssue is false for the
                    // batch.
                    if (isCustomThesisTheme && gridrow.Cells[4].Text == "审核不通过")
                    {
                        Hashtable htb = new Hashtable();
                        htb.Add("WriteBatchID", ddlWritebatch.SelectedValue);
                        if (!m_StudentApplyInfo.isGradeIssue(htb))
                        {
                            LinkButton lbutModify = (LinkButton)gridrow.FindControl("lbutModify");
                            lbutModify.Enabled = true;
                            TextBox txtCustomTitle = (TextBox)gridrow.FindControl("txtcustomtitle");
                            txtCustomTitle.Enabled = true;
                        }
                    }
                    else
                    {
                        LinkButton lbutModify = (LinkButton)gridrow.FindControl("lbutModify");
                        lbutModify.Enabled = false;
                        TextBox txtCustomTitle = (TextBox)gridrow.FindControl("txtcustomtitle");
                        txtCustomTitle.Enabled = false;
                    }
                    btnSave.Enabled = false;
                }
                //禁用勾选框
                foreach (GridViewRow gridrow in GridView2.Rows)
                {
                    CheckBox checkbox = (CheckBox)gridrow.FindControl("chkSelect");
                    checkbox.Enabled = false;
                }
                lblPrompt.Text = "请注意：目前不在选题时间！";
                txtTitle.Text = "请注意：目前不在选题时间！";
                btnSave.Visible = false;
                return;
            }
            
        }
    }

    /// <summary>
    /// 设置控件提醒信息
    /// </summary>
    protected void SetRemark()
    {
        // Rows are scanned in grid order, and each matching row replaces lblRemark.Text. When both
        // ids are present, the later row's note is the one shown; rows with other ids leave it
        // unchanged.
        foreach (GridViewRow row in GridViewRusult.Rows)
        {
            Label id = (Label)row.FindControl("id");
            if (id.Text == "1")
            {
                lblRemark.Text = "<font color='red' face='宋体'>说明：</font>";
                lblRemark.Text += "<font face='宋体'>"
                    + "应修最低学分 = 修完获得学分 + 在读课程学分 － 毕业论文学分<br>"
                    + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font>";
            }
            if (id.Text == "2")
            {
                lblRemark.Text = "<font color='red' face='宋体'>说明：</font>";
                lblRemark.Text += "<font face='宋体'>已获得学分数 = 修完获得学分（选课+免修+代修）</font><br>";
            }
        }
    }

    /// <summary>
    /// 判断申请条件
    /// </summary>
    /// <returns></returns>
    private bool checkCondition()
    {
        // An empty grid returns true. Every failing row sets flag to false and overwrites
        // sAlertMessage, so the message names the last failing condition.
        bool flag = true;
        foreach (GridViewRow row in GridViewRusult.Rows)
        {
            Label Prompt = (Label)row.FindControl("Prompt");
            // Column 5 is compared against both the literal "×" and its HTML entity "&#215;",
            // because a bound cell's text may be HTML-encoded.
            if ((row.Cells[5].Text == "×") || (row.Cells[5].Text == "&#215;"))
            {
                sAlertMessage = row.Cells[2].Text + "条件不满足申请条件！？";
                // The prompt column is shown only once some row fails.
                GridViewRusult.Columns[6].Visible = true;
                #region 修改提示
                // The condition name in column 2 chooses the link. Credit and course conditions
                // point to course selection, and fee conditions point to the payment page. Any
                // other name leaves the Prompt label empty.
                if (row.Cells[2].Text == "应修最低学分")
                {
                    Prompt.Text = "<a id='tishi' runat='server' href='../TeachingManage/StudentSelectCourseList.aspx'>自助选课</a>";
                }
                else if (row.Cells[2].Text == "已获得学分数")
                {
                    Prompt.Text = "<a id='tishi' runat='server' href='../TeachingManage/StudentSelectCourseList.aspx'>自助选课</a>";
                }
                else if (row.Cells[2].Text == "在读课程门数")
                {
                    Prompt.Text = "<a id='tishi' runat='server' href='../TeachingManage/StudentSelectCourseList.aspx'>自助选课</a>";
                }
                else if (row.Cells[2].Text == "重修论文学分")
                {
                    Prompt.Text = "<a id='tishi' runat='server' href='../NetPay/NetPayInterface.aspx'>我要交费</a>";
                }
                else if (row.Cells[2].Text == "已选课学分")
                {
                    Prompt.Text = "<a id='tishi' runat='server' href='../TeachingManage/StudentSelectCourseList.aspx'>自助选课</a>";
                }
                else if (row.Cells[2].Text == "重修论文费用")
                {
                    Prompt.Text = "<a id='tishi' runat='server' href='../NetPay/NetPayInterface.aspx'>我要交费</a>";
                }
                else if (row.Cells[2].Text == "毕业论文写作费用")
                {
                    Prompt.Text = "<a id='tishi' runat='server' href='../NetPay/NetPayInterface.aspx'>我要交费</a>";
                }
                else if (row.Cells[2].Text == "毕业论文重修费用")
                {
                    Prompt.Text = "<a id='tishi' runat='server' href='../NetPay/NetPayInterface.aspx'>我要交费</a>";
                }
                #endregion
                flag = false;
            }
        }
        return flag;
    }

    protected void GridViewRusult_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        #region 显示提示
        //添加备注
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label conditioncode = (Label)e.Row.FindControl("conditioncode");
            // Builds the requirement text in column 3. A code label "C" with cell "20" gives "C
            // 20". For "重修论文学分" a cell of "4" becomes "大于等于 4 学分的学费".
            if (e.Row.Cells[2].Text != "重修论文学分")
            {
                e.Row.Cells[3].Text = conditioncode.Text + " " + e.Row.Cells[3].Text;
            }
            else
            {
                e.Row.Cells[3].Text = "大于等于 " + e.Row.Cells[3].Text + " 学分的学费";
            }

        }
        #endregion
    }

    protected void btnApplySave_Click(object sender, EventArgs e)
    {
        // The conditions are checked again on the posted grid before writing. The grid is restored
        // from its saved state, so no reload is needed.
        bool flag = checkCondition();
        if (flag)
        {
            // On success the redirect reloads the page, so the new apply state is rebuilt from the
            // first-request path.
            if (m_StudentApplyInfo.AddBatchStudent(TempTable.Rows[0], strStudentCode, out sAlertMessage))
            {
                lblPrompt.Text = sAlertMessage;
                Response.Redirect(Request.RawUrl);
            }
            else
            {
                lblPrompt.Text = sAlertMessage;
            }
        }
        else
        {
            lblPrompt.Text = sAlertMessage;
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Cancelling uses the same TempTable row as applying. Failure keeps the page and shows the
        // returned message with a "注意：" prefix.
        if (m_StudentApplyInfo.DeleteBatchStudent(TempTable.Rows[0], strStudentCode, out sAlertMessage))
        {
            Response.Redirect(Request.RawUrl);
            lblPrompt.Text = "注意：取消申请成功！";
        }
        else
        {
            lblPrompt.Text = "注意：" + sAlertMessage;
        }
    }

    /// <summary>
    /// Order of steps: clear the prompt, read the limit, require a chosen topic, require a custom
    /// title when that input is visible, re-run the capacity checks through chkSelected, and only
    /// then write.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        lblPrompt.Text = "";
        // The limit is read from the label text that was set when TempTableTopics was loaded and
        // kept across postbacks.
        int nNums = Convert.ToInt32(lblStuSelectedMax.Text);
        if (strThemeid == null || strThemeid == "")
        {
            ScriptManager.RegisterStartupScript(txtCustomThesisTheme, GetType(), "jump", "alert('注意：请选择论题方向！');", true);
            lblPrompt.Text = "注意：请选择论题方向！";
            return;
        }
        if((showCustomThesisTheme.Visible) && ( txtCustomThesisTheme.Text.Trim()=="" ))
        {
            ScriptManager.RegisterStartupScript(txtCustomThesisTheme, GetType(), "jump", "alert('注意：自拟题目必须填写，请填写后再提交选题！');", true);
            lblPrompt.Text = "注意：自拟题目必须填写，请填写后再提交选题！";
            return;
        }
        #region 是否可以添加选题

        chkSelected();
        // chkSelected returns nothing and signals failure by setting lblPrompt. That is why the
        // prompt is cleared first, so an old message cannot block a valid save.
        if (lblPrompt.Text != "")
            return;

        #endregion

        

        //判断论文题目数量是否小于最大值，如果是则可以添加
        if (GridView1.Rows.Count < nNums)
        {
            //如果是申请状态的则执行如下操作
            if (m_StudentApplyInfo.GetApplyState(TempTable.Rows[0], strStudentCode))
            {
                Hashtable htb = new Hashtable();
                htb.Add("STUDENTCODE", strStudentCode);
                htb.Add("THEMEID", strThemeid);
                htb.Add("WRITEBATCHID", ddlWritebatch.SelectedValue);
                htb.Add("SEQUENCEID", Convert.ToString(GridView1.Rows.Count + 1));
                htb.Add("CustomThesisTheme", txtCustomThesisTheme.Text.Trim());
                if (m_StudentApplyInfo.AddApplyTopics(htb, out sAlertMessage))
                {
                    // Reloads the student row and rebinds GridView2 so the counts reflect the new
                    // choice. The batch dropdown is then locked.
                    TempTableTopics = m_StudentApplyInfo.GetStudent(strStudentCode, ddlWritebatch.SelectedValue);
                    GridView2.DataSource = m_StudentApplyInfo.CanSelectTheme(TempTableTopics.Rows[0]);
                    GridView2.DataBind();
                    ddlWritebatch.Enabled = false;
                    ScriptManager.RegisterStartupScript(btnSave, GetType(), "jump", "alert('选题成功！');", true);
                }
                else
                {
                    lblPrompt.Text = sAlertMessage;
                }
            }
            else //添加选题（结束申请）
            {

                Hashtable htb = new Hashtable();
                htb.Add("STUDENTCODE", strStudentCode);
                htb.Add("THEMEID", strThemeid);
                htb.Add("WRITEBATCHID", ddlWritebatch.SelectedValue);
                htb.Add("SEQUENCEID", Convert.ToString(GridView1.Rows.Count + 1));
                htb.Add("CustomThesisTheme", txtCustomThesisTheme.Text.Trim());
                if (m_StudentApplyInfo.AddStudentTheme(htb, out sAlertMessage))
                {
                    #region 添加选题成功，刷新可选选题
                    TempTableTopics = m_StudentApplyInfo.GetStudent(strStudentCode, ddlWritebatch.SelectedValue);
                    GridView2.DataSource = m_StudentApplyInfo.CanSelectTheme(TempTableTopics.Rows[0]);
                    GridView2.DataBind();
                    #endregion
                    ddlWritebatch.Enabled = false;
                    ScriptManager.RegisterStartupScript(btnSave, GetType(), "jump", "alert('选题成功！');", true);
                }
                else
                {
                    lblPrompt.Text = sAlertMessage;
                }
            }
            //已经添加选题，不能申请
            btnCancel.Enabled = false;

            // Rebinds GridView1 through the private DataBind so the new topic row and status label
            // appear without a redirect.
            this.DataBind();
        }
        else
        {
            lblPrompt.Text = "注意：超过选题志愿数！";
            ScriptManager.RegisterStartupScript(btnSave, GetType(), "jump", "alert('注意：超过选题志愿数！');", true);
            return;
        }

    }

    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        Hashtable htb = new Hashtable();
        var curThemeID = "";
        var newThemeID = "";
        var sThemeid = "";
        // CommandArgument is parsed as the row index, and column 0 holds the row's sequence
        // number. The moves below assume sequence n sits in row n-1.
        int i = System.Convert.ToInt32((e.CommandArgument));

        int nNums = int.Parse(GridView1.Rows[i].Cells[0].Text);
        Label themeid1 = (Label)GridView1.Rows[i].FindControl("themeid1");
        switch (e.CommandName)
        {
            // Example with 3 rows: sequence 2 swaps with the row at index 0. Sequence 1 gives 0,
            // wraps to 3, and swaps the first row with the last. CURSEQUENCEID gets the target
            // position and CHGSEQUENCEID the current one.
            case "UP":
                curThemeID = themeid1.Text;
                string snIndex1;
                snIndex1 = (nNums - 1).ToString();
                if (int.Parse(snIndex1) <= 0)
                {
                    snIndex1 = (GridView1.Rows.Count).ToString();
                }
                //获取另外一个论题id
                newThemeID = ((Label)GridView1.Rows[Convert.ToInt32(snIndex1) - 1].FindControl("themeid1")).Text;

                htb.Add("STUDENTCODE", strStudentCode);
                htb.Add("CURTHEMEID", curThemeID);
                htb.Add("CHGTHEMEID", newThemeID);
                htb.Add("WRITEBATCHID", ddlWritebatch.SelectedValue);
                htb.Add("CURSEQUENCEID", snIndex1.ToString());
                htb.Add("CHGSEQUENCEID", nNums.ToString());
                if (m_StudentApplyInfo.ModifyStudentTheme(htb, out sAlertMessage))
                {
                    Response.Redirect(Request.RawUrl);
                }
                else
                {
                    lblPrompt.Text = sAlertMessage;
                }
                break;
            case "Down":
                curThemeID = themeid1.Text;
                string snIndex2 = (nNums + 1).ToString();
                // Example with 3 rows: sequence 3 gives 4, which is at least 4, so it wraps to "1"
                // and swaps the last row with the first. Sequence 1 moves to 2.
                if (int.Parse(snIndex2) >= GridView1.Rows.Count + 1)
                {
                    snIndex2 = "1";
                }
                //获取另外一个论题id
                newThemeID = ((Label)GridView1.Rows[Convert.ToInt32(snIndex2) - 1].FindControl("themeid1")).Text;

                htb.Add("STUDENTCODE", strStudentCode);
                htb.Add("CURTHEMEID", curThemeID);
                htb.Add("CHGTHEMEID", newThemeID);
                htb.Add("WRITEBATCHID", ddlWritebatch.SelectedValue);
                htb.Add("CURSEQUENCEID", snIndex2.ToString());
                htb.Add("CHGSEQUENCEID", nNums.ToString());
                if (m_StudentApplyInfo.ModifyStudentTheme(htb, out sAlertMessage))
                {
                    Response.Redirect(Request.RawUrl);
                }
                else
                {
                    lblPrompt.Text = sAlertMessage;
                }
                break;
            // A published topic (checkStudentTheme true) cannot be removed. Otherwise the batch
            // type chooses which delete call is made. A failed type "1" delete re-enables cancel.
            case "取消选题":
                sThemeid = themeid1.Text;

                htb.Add("STUDENTCODE", strStudentCode);
                htb.Add("THEMEID", sThemeid);
                htb.Add("WRITEBATCHID", ddlWritebatch.SelectedValue);
                htb.Add("SEQUENCEID", nNums.ToString());

                //判断选题是否已经发布
                if (m_StudentApplyInfo.checkStudentTheme(htb))
                {
                    lblPrompt.Text = "注意：选题已经发布，不能取消！";
                    btnSave.Enabled = false;
                    return;
                }

                if (strSelectThemeType == "1")
                {
                    //删除选题
                    if (!m_StudentApplyInfo.DeleteStudentTheme(htb, out sAlertMessage))
                    {
                        lblPrompt.Text = sAlertMessage;
                        //允许申请
                        btnCancel.Enabled = true;
                        return;
                    }
                }
                else
                {
                    //删除申请选题
                    if (!m_StudentApplyInfo.DeleteStudentApplyTheme(htb, out sAlertMessage))
                    {
                        lblPrompt.Text = sAlertMessage;
                        return;
                    }
                }

                Response.Redirect(Request.RawUrl);
                break;
            case "修改自拟题目":
                // The text boxes are found in row nNums-1 and the status in row index. This only
                // works while the sequence numbers match the row positions.
                TextBox txtCustomTitle = (TextBox)GridView1.Rows[nNums - 1].Cells[3].FindControl("txtcustomtitle");
                TextBox oldCustomtitle = (TextBox)GridView1.Rows[nNums - 1].Cells[3].FindControl("oldCustomtitle");
                int index = Convert.ToInt32(e.CommandArgument);
                var status = GridView1.Rows[index].Cells[4].Text;
                htb.Clear();
                htb.Add("STUDENTCODE", strStudentCode);
                htb.Add("THEMEID", themeid1.Text);
                htb.Add("WRITEBATCHID", ddlWritebatch.SelectedValue);
                htb.Add("SEQUENCEID", nNums.ToString());
                // A published topic may still be edited when its status is "审核不通过". Empty or
                // unchanged titles are rejected with alerts.
                if (m_StudentApplyInfo.checkStudentTheme(htb) && status!="审核不通过")
                {
                    lblPrompt.Text = "注意：选题已经发布，不能修改自拟题目！";
                    btnSave.Enabled = false;
                    txtCustomTitle.Enabled = false;
                    ScriptManager.RegisterStartupScript(txtCustomTitle, GetType(), "jump", "alert('注意：选题已经发布，不能修改自拟题目！');", true);
                    return;
                }

                var customtitle = txtCustomTitle.Text.Trim();
                if (customtitle == "")
                {
                    ScriptManager.RegisterStartupScript(txtCustomTitle, GetType(), "jump", "alert('注意：自拟题目必须填写！');", true);
                    return;
                }
                else
                    if (txtCustomTitle.Text.Trim() == oldCustomtitle.Text.Trim())
                    {
                        ScriptManager.RegisterStartupScript(txtCustomTitle, GetType(), "jump", "alert('自拟论题修改方法：先在原自拟论题基础上修改，然后点击“修改自拟题目”即可修改成功。');", true);
                        return;
                    }
                    else
                    {
                        htb.Clear();
                        htb.Add("StudentCode", strStudentCode);
                        htb.Add("WriteBatchid", ddlWritebatch.SelectedValue);
                        htb.Add("CustomTitle", customtitle);
                        // The update is keyed by student and batch only, with no theme or
                        // sequence. On success the page redirects to reload.
                        if (!m_StudentApplyInfo.ModifyCustomTitle(htb))
                        {
                            ScriptManager.RegisterStartupScript(txtCustomTitle, GetType(), "jump", "alert('注意：自拟题目修改失败！');", true);
                            return;
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(txtCustomTitle, GetType(), "jump", "alert('自拟题目修改成功！');", true);
                        }
                        Response.Redirect(Request.RawUrl);
                    }
                break;
            // Any other command only reloads the page.
            default:
                Response.Redirect(Request.RawUrl);
                break;
        }
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        //grid中某列的值在代码中不能直接修改，必须经grid和cell转换得到它的控件，然后再修改相应的属性
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // GridView renders an empty bound cell as "&nbsp;". Such a row has no chosen topic, so
            // its buttons are left untouched.
            if (e.Row.Cells[1].Text == "&nbsp;")//如果没有选择选题
            {
                return;
            }
            // Rows with a chosen topic get their move buttons enabled. The modify button is hidden
            // unless the batch allows custom titles.
            LinkButton lbutUp = (LinkButton)e.Row.FindControl("lbutUp");
            lbutUp.Enabled = true;
            LinkButton lbutDown = (LinkButton)e.Row.FindControl("lbutDown");
            lbutDown.Enabled = true;

            if (!isCustomThesisTheme)
            {
                LinkButton lbutModify = (LinkButton)e.Row.FindControl("lbutModify");
                lbutModify.Visible = false;
            }
        }
    }

    /// <summary>
    /// 绑定选题志愿对应的内容
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridView2_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //可以选题的数量
            if (int.Parse(e.Row.Cells[7].Text) <= 0)
            {
                CheckBox chkSelect1 = (CheckBox)e.Row.FindControl("chkSelect");
                chkSelect1.Enabled = false;
            }
            //已经申请的数量
            if (int.Parse(e.Row.Cells[6].Text) == int.Parse(e.Row.Cells[4].Text))
            {
                CheckBox chkSelect2 = (CheckBox)e.Row.FindControl("chkSelect");
                chkSelect2.Enabled = false;
            }
            Label id2 = (Label)e.Row.FindControl("themeid2");
            // The topic name in column 2 becomes a link that calls the page script openWindowAdd
            // with ThemeResourceAdd.aspx and the row's themeid.
            var strA = "\"javascript:openWindowAdd('ThemeResourceAdd.aspx?themeid=" + id2.Text + "','dialogWidth:780px; dialogHeight:480px; scroll:yes; status:no; scrollbars:yes; dialogHide:yes; help:No;')\"";
            e.Row.Cells[2].Text = "<a href=" + strA + ">" + e.Row.Cells[2].Text + "</a>";
        }
    }

    /// <summary>
    /// 改变选题内容
    /// </summary>
    protected void chkSelect_CheckedChanged(object sender, EventArgs e)
    {
        // Saving is enabled first, and each failed check below switches it off again and clears
        // the tick.
        btnSave.Enabled = true;
        CheckBox chk = (CheckBox)sender;
        // The checkbox sits in a cell, so Parent.Parent is its GridView row.
        TableRow tr = (TableRow)chk.Parent.Parent;
        Label id2 = (Label)tr.FindControl("themeid2");
        strThemeid = id2.Text;
        // All boxes on the current page are cleared and the clicked one re-ticked, which makes the
        // checkboxes act as a single choice.
        foreach (GridViewRow gridrow in GridView2.Rows)
        {
            CheckBox checkbox = (CheckBox)gridrow.FindControl("chkSelect");
            checkbox.Checked = false;
        }
        chk.Checked = true;

        // A topic already in GridView1 cannot be chosen twice.
        foreach (GridViewRow gridrow in GridView1.Rows)
        {
            Label tempID = (Label)gridrow.FindControl("themeid1");
            if (strThemeid == tempID.Text)
            {
                ScriptManager.RegisterStartupScript(chk, GetType(), "jump", "alert('注意：该选题已经选过！');", true);
                lblPrompt.Text = "注意：该选题已经选过！";
                btnSave.Enabled = false;
                chk.Checked = false;
                return;
            }
        }

        #region 是否可以添加选题
        string courseName = tr.Cells[2].Text;
        DataTable m_ThesisStudentTable = TempTableTopics;
        //显示选题内容
        DataTable dtb = m_StudentApplyInfo.CanSelectTheme(m_ThesisStudentTable.Rows[0], strThemeid);
        int n = int.Parse(dtb.Rows[0]["CanNum"].ToString());
        // nn is the learning-centre limit minus the places already taken. For example, 10 and 10
        // give 0 and the choice is refused, while 10 and 7 give 3 and it is allowed.
        int nn = int.Parse(dtb.Rows[0]["lcenterselectedmax"].ToString()) - int.Parse(dtb.Rows[0]["yxlcenterselectedmax"].ToString());

        #endregion
        if (chk.Checked == true)
        {
            //判断是否选题和申请的志愿太大不允许
            if (Convert.ToInt32(lblStuSelectedMax.Text) < GridView1.Rows.Count + 1)
            {
                ScriptManager.RegisterStartupScript(chk, GetType(), "jump", "alert('注意：超过选题志愿数！');", true);
                lblPrompt.Text = "注意：超过选题志愿数！";
                btnSave.Enabled = false;
                chk.Checked = false;
                return;
            }
            if (n <= 0)
            {
                ScriptManager.RegisterStartupScript(chk, GetType(), "jump", "alert('注意：《" + courseName + "》可选人数已满！');", true);
                lblPrompt.Text = "注意：《" + courseName + "》可选人数已满！";
                btnSave.Enabled = false;
                chk.Checked = false;
                return;
            }
            if (nn <= 0)
            {
                ScriptManager.RegisterStartupScript(chk, GetType(), "jump", "alert('注意：本学习中心《" + courseName + "》可选人数已满！');", true);
                lblPrompt.Text = "注意：本学习中心《" + courseName + "》可选人数已满！";
                btnSave.Enabled = false;
                chk.Checked = false;
                return;
            }
        }
    }

    /// <summary>
    /// Repeats chkSelect_CheckedChanged's checks at save time against whichever box is ticked. If
    /// several rows are ticked, the last one in grid order is used.
    /// </summary>
    protected void chkSelected()
    {
        btnSave.Enabled = true;
        // A new, unchecked CheckBox stands in when nothing is ticked, so the test below catches an
        // empty choice.
        CheckBox chkSelectTheme = new CheckBox();
        foreach (GridViewRow gridrow in GridView2.Rows)
        {
            CheckBox checkbox = (CheckBox)gridrow.FindControl("chkSelect");
            if (checkbox.Checked)
                chkSelectTheme = checkbox;
        }

        if (!chkSelectTheme.Checked)
        {
            ScriptManager.RegisterStartupScript(txtCustomThesisTheme, GetType(), "jump", "alert('注意：请选择论题方向！');", true);
            lblPrompt.Text = "注意：请选择论题方向！";
            return;
        }

        TableRow tr = (TableRow)chkSelectTheme.Parent.Parent;
        Label id2 = (Label)tr.FindControl("themeid2");
        strThemeid = id2.Text;

        foreach (GridViewRow gridrow in GridView2.Rows)
        {
            CheckBox checkbox = (CheckBox)gridrow.FindControl("chkSelect");
            checkbox.Checked = false;
        }
        chkSelectTheme.Checked = true;

        foreach (GridViewRow gridrow in GridView1.Rows)
        {
            Label tempID = (Label)gridrow.FindControl("themeid1");
            if (strThemeid == tempID.Text)
            {
                ScriptManager.RegisterStartupScript(chkSelectTheme, GetType(), "jump", "alert('注意：该选题已经选过！');", true);
                lblPrompt.Text = "注意：该选题已经选过！";
                btnSave.Enabled = false;
                chkSelectTheme.Checked = false;
                return;
            }
        }

        #region 是否可以添加选题
        string courseName = tr.Cells[2].Text;
        DataTable m_ThesisStudentTable = TempTableTopics;
        //显示选题内容
        DataTable dtb = m_StudentApplyInfo.CanSelectTheme(m_ThesisStudentTable.Rows[0], strThemeid);
        int n = int.Parse(dtb.Rows[0]["CanNum"].ToString());
        int nn = int.Parse(dtb.Rows[0]["lcenterselectedmax"].ToString()) - int.Parse(dtb.Rows[0]["yxlcenterselectedmax"].ToString());

        #endregion
        if (chkSelectTheme.Checked == true)
        {
            //判断是否选题和申请的志愿太大不允许
            if (Convert.ToInt32(lblStuSelectedMax.Text) < GridView1.Rows.Count + 1)
            {
                ScriptManager.RegisterStartupScript(chkSelectTheme, GetType(), "jump", "alert('注意：超过选题志愿数！');", true);
                lblPrompt.Text = "注意：超过选题志愿数！";
                btnSave.Enabled = false;
                chkSelectTheme.Checked = false;
                return;
            }
            if (n <= 0)
            {
                ScriptManager.RegisterStartupScript(chkSelectTheme, GetType(), "jump", "alert('注意：《" + courseName + "》可选人数已满！');", true);
                lblPrompt.Text = "注意：《" + courseName + "》可选人数已满！";
                btnSave.Enabled = false;
                chkSelectTheme.Checked = false;
                return;
            }
            if (nn <= 0)
            {
                ScriptManager.RegisterStartupScript(chkSelectTheme, GetType(), "jump", "alert('注意：本学习中心《" + courseName + "》可选人数已满！');", true);
                lblPrompt.Text = "注意：本学习中心《" + courseName + "》可选人数已满！";
                btnSave.Enabled = false;
                chkSelectTheme.Checked = false;
                return;
            }
        }
    }

    /// <summary>
    /// 根据选择的指标，重新显示出平台信息
    /// </summary>
    private void DataBind()
    {
        // GridView1 lists the student's chosen topics for the selected batch, and the status label
        // follows from whether any rows came back.
        DataTable m_StudentThemeTable = m_StudentApplyInfo.GetStudentTheme(ddlWritebatch.SelectedValue, strStudentCode);

        GridView1.DataSource = m_StudentThemeTable;
        GridView1.DataBind();

        if (m_StudentThemeTable.Rows.Count == 0)
        {
            lblSelectstate.Text = "尚末选题";
        }
        else
        {
            lblSelectstate.Text = "已选题";
        }

        //判断是否需要显示修改按钮
        if (isCustomThesisTheme)
        {
            showCustomThesisTheme.Visible = true;
            //只有自拟论文题目的情况下，显示修改信息
            GridView1.Columns[3].Visible = true;
            GridView1.Columns[4].Visible = true;
            GridView1.Columns[6].Visible = true;
            GridView1.Columns[7].Visible = true;
        }
        else
        {
            showCustomThesisTheme.Visible = false;
            //非自拟论文题目的情况下，不显示修改信息
            GridView1.Columns[3].Visible = false;
            GridView1.Columns[4].Visible = false;
            GridView1.Columns[6].Visible = false;
            GridView1.Columns[7].Visible = false;    
        }
    }

    protected void GridView2_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView source = (GridView)sender;
        int newindex = 0;
        // A page index of -1 is treated as a jump to the page typed in the pager's TextBox1. The
        // typed number is 1-based, so it is reduced by one.
        if (e.NewPageIndex == -1)
        {
            GridViewRow gvr = source.BottomPagerRow;
            if (gvr != null)
            {
                TextBox txt = (TextBox)gvr.FindControl("TextBox1");
                if (int.TryParse(txt.Text.Trim(), out newindex))
                {
                    newindex--;
                }
                else
                {
                    // Non-numeric input, or a missing pager row, cancels the page change.
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                e.Cancel = true;
                return;
            }
        }
        else
        {
            newindex = e.NewPageIndex;
        }
        // The index is clamped to the valid range. With 4 pages, a typed 9 becomes 8 and then 3,
        // and a typed 0 becomes -1 and then 0.
        newindex = newindex < 0 ? 0 : newindex;
        newindex = newindex >= source.PageCount ? source.PageCount - 1 : newindex;
        source.PageIndex = newindex;
        // Rebinds from the saved table without a new query.
        GridView2.DataSource = GridView2Table;
        GridView2.DataBind();
        // Rebinding recreates the checkboxes, and RowDataBound only locks them by count. The
        // validation runs again to reapply the condition and time-window locks.
        SelectThemePageVilidate(TempTable);
    }
}
