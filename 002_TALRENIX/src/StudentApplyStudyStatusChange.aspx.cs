/*
 * Serves a page on which a logged-in student applies for a change of study status, such as a new
 * level, major or learning centre, or withdrawal. On first load, Page_Load copies the student's
 * enrolment record from the session into view-state properties and renders the current details.
 * BuildingFormDic then fills the operation list from the university's switches and locks the form
 * while a request is pending. BuildingFormData fills the target list, then calls BuildingFormData2
 * to load the course grids and the new tuition. Dropdown changes rerun those builders, and
 * btnSave_Click checks eligibility, inserts a request with status "0" and rebuilds the form so the
 * new request locks it. Both grids work out totals and refund amounts in their row-bound handlers,
 * from values loaded just before each bind.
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
using System.Text;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic.StudentCourse;

public partial class StudentCenter_TeachingManage_StudentApplyStudyStatusChange : System.Web.UI.Page
{
    /// <summary>
    /// Page controls. PlanTuition is the row showing the new study mode and tuition, used for
    /// level, major and centre changes; QuitSchool is the withdrawal label; GridViewSelectCourse
    /// and GridViewCourseFeeCount hold the course list for plan changes and the refund list for
    /// withdrawal.
    /// </summary>
    protected Content Content1;
    protected Label lblStudentInfo;
    protected Button btnSave;
    protected DropDownList ddlOperateType;
    protected DropDownList ddlOperateTarget;
    protected HtmlTableRow Tr1;
    protected Label lblNewStudyMode;
    protected HtmlTableRow PlanTuition;
    protected Label lblNewPlanTuition;
    protected Label lblApplyDate;
    protected TextBox txtApplyReason;
    protected Label QuitSchool;
    protected GridView GridViewStatusChange;
    protected GridView GridViewSelectCourse;
    protected GridView GridViewCourseFeeCount;

    #region 学生状态异动，学生属性

    /// <summary>
    /// Current operation name, set afresh on each request from the dropdown or from a pending
    /// change; it is a plain field and is not kept in view state.
    /// </summary>
    protected string strOperateType;

    /// <summary>
    /// The enrolment properties below live in view state, so postbacks, which skip the session read
    /// in Page_Load, still see the values captured on first load. The string getters return null
    /// when nothing was stored.
    /// </summary>
    protected string strStudentCode
    {
        set { ViewState["StudentCode"] = value; }
        get { return (string)ViewState["StudentCode"]; }
    }

    protected string strUniversityCode
    {
        set { ViewState["UniversityCode"] = value; }
        get { return (string)ViewState["UniversityCode"]; }
    }

    protected string strRecruitBatchID
    {
        set { ViewState["RecruitBatchID"] = value; }
        get { return (string)ViewState["RecruitBatchID"]; }
    }

    protected string strLevelID
    {
        set { ViewState["LevelID"] = value; }
        get { return (string)ViewState["LevelID"]; }
    }

    protected string strSpecialityID
    {
        set { ViewState["SpecialityID"] = value; }
        get { return (string)ViewState["SpecialityID"]; }
    }

    protected string strLCenterCode
    {
        set { ViewState["LCenterCode"] = value; }
        get { return (string)ViewState["LCenterCode"]; }
    }

    protected string strStudentType
    {
        set { ViewState["StudentType"] = value; }
        get { return (string)ViewState["StudentType"]; }
    }

    /// <summary>
    /// Unlike the string properties, a missing entry yields 0 here instead of failing the cast to
    /// int.
    /// </summary>
    protected int intTeachPlanID
    {
        set { ViewState["TeachPlanID"] = value; }
        get 
        {
            object o = ViewState["TeachPlanID"];
            if (o == null)
            {
                return 0;
            }
            else
            {
                return (int)ViewState["TeachPlanID"];
            }
        }
    }

    protected string strStudyMode
    {
        set { ViewState["StudyMode"] = value; }
        get { return (string)ViewState["StudyMode"]; }
    }

    /// <summary>
    /// Filled from the same session field as strStudentType; used as the StudyType filter when the
    /// target lists are loaded.
    /// </summary>
    protected string strStudyType
    {
        set { ViewState["StudyType"] = value; }
        get { return (string)ViewState["StudyType"]; }
    }

    /// <summary>
    /// Destination of the pending request found by BuildingFormDic, or null when none is pending;
    /// BuildingFormData preselects and locks the target with it.
    /// </summary>
    protected string strChangeDest
    {
        set { ViewState["ChangeDest"] = value; }
        get { return (string)ViewState["ChangeDest"]; }
    }

    /// <summary>
    /// Type code of the pending request, or null when none is pending. BuildingFormData and
    /// BuildingFormData2 map 08, 09 and 15 to centre, major and level changes. A non-null value
    /// also stops BuildingFormData2 from reloading the course lists.
    /// </summary>
    protected string strChangeType
    {
        set { ViewState["ChangeType"] = value; }
        get { return (string)ViewState["ChangeType"]; }
    }

    /// <summary>
    /// Entry switches set by BuildingFormDic, where "1" means open. They are plain fields, so they
    /// only hold values during a request in which BuildingFormDic runs.
    /// </summary>
    protected string strChangeSpecialityStStates = "";
    protected string strChangeLevelStStates = ""; 
    protected string strChangeLCenterStStates = "";
    protected string strSuspendSchooStStates = "";
    protected string strChangeFormalStStates = ""; 
    protected string strQuitSchoolStStates = ""; 
    protected string strCancelSchoolStStates = "";      

    /// <summary>
    /// Teaching plan for the chosen target, looked up from the target level or major plus the
    /// current batch; it is passed next to intTeachPlanID when the course list is loaded.
    /// </summary>
    protected int intNewTeachPlanID = 0;
    /// <summary>
    /// Refund coefficients, held as text for withdrawal. Slots 0 to 3 hold backfee1 to backfee4 for
    /// the first four 30-day bands, and slot 4 holds backfee_oth for longer spans.
    /// BuildingFormData2 fills them just before GridViewCourseFeeCount binds, because that grid's
    /// row handler reads them during the bind.
    /// </summary>
    protected string[] m_strBackScaleModulus = new string[5];

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {    
        // Everything here runs once. Postbacks rely on view state for the properties and on the
        // event handlers to rebuild the lists.
        if (!Page.IsPostBack) 
        {          
            #region 获取session用户与学籍

            StudentSchoolInfo studSchInfo = TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation;

            strStudentCode = studSchInfo.StudentCode;
            strUniversityCode = studSchInfo.UniversityCode;

            // A student who fails IsStudy is sent to the tip page with the NotStudy message.
            // Response.Redirect ends the response, so nothing below it runs.
            BaseLogic baseLogic = new BaseLogic();
            bool enable = baseLogic.IsStudy(strStudentCode);
            if (enable == false)
            {
                Response.Redirect("../Tip.aspx?ERROR_MESSAGE=" + BaseLogic.TipMessage[(int)TipEnum.NotStudy].ToString());
            }
            // Numeric ids are kept as strings because they are sent as text keys and matched
            // against dropdown values with FindByValue.
            strRecruitBatchID = studSchInfo.RecruitBatchID.ToString();
            strLevelID = studSchInfo.LevelID.ToString();
            strSpecialityID = studSchInfo.SpecialityID.ToString();
            strLCenterCode = studSchInfo.LcenterCode;
            strStudentType = studSchInfo.StudyType;
            intTeachPlanID = studSchInfo.TeachPlanID;
            strStudyMode = studSchInfo.StudyMode;
            strStudyType = studSchInfo.StudyType;

            #endregion

            #region 获取学生信息

            StudentInfoLogic studentInfoLogic = new StudentInfoLogic();

            StringBuilder strB = new StringBuilder();
            System.Collections.Hashtable htSearch = new System.Collections.Hashtable();

            // Shows the server's current date in the short format of the current culture. The
            // saved request takes its own DateTime.Now at insert time.
            lblApplyDate.Text = DateTime.Now.ToShortDateString();

            htSearch.Clear();
            htSearch.Add("StudentCode", strStudentCode);

            // The detail table is rendered only when exactly one row matches; with none or
            // several, the label keeps its original text. Columns are read by position 0 to 9, so
            // the query's column order must match the captions below.
            DataTable dtbStudentInfo = studentInfoLogic.GetStudentInfo(htSearch);
            if (dtbStudentInfo.Rows.Count == 1)
            {
                strB.Append("<table class=\"fourColTab\">");
                strB.Append("<caption>当前基本信息</caption>");

                strB.Append("<tr>");
                strB.Append("<th>所属学习中心：</th>");
                strB.Append("<td>");
                strB.Append(dtbStudentInfo.Rows[0][0].ToString());
                strB.Append("</td>");
                strB.Append("<th>入学批次：</th>");
                strB.Append("<td>");
                strB.Append(dtbStudentInfo.Rows[0][1].ToString());
                strB.Append("</td>");
                strB.Append("</tr>");

                strB.Append("<tr>");
                strB.Append("<th>学籍批次：</th>");
                strB.Append("<td>");
                strB.Append(dtbStudentInfo.Rows[0][2].ToString());
                strB.Append("</td>");
                strB.Append("<th>专业：</th>");
                strB.Append("<td>");
                strB.Append(dtbStudentInfo.Rows[0][3].ToString());
                strB.Append("</td>");
                strB.Append("</tr>");

                strB.Append("<tr>");
                strB.Append("<th>层次：</th>");
                strB.Append("<td>");
                strB.Append(dtbStudentInfo.Rows[0][4].ToString());
                strB.Append("</td>");
                strB.Append("<th>学籍状态：</th>");
                strB.Append("<td>");
                strB.Append(dtbStudentInfo.Rows[0][5].ToString());
                strB.Append("</td>");
                strB.Append("</tr>");

                strB.Append("<tr>");
                strB.Append("<th>奥鹏卡号：</th>");
                strB.Append("<td>");
                strB.Append(dtbStudentInfo.Rows[0][6].ToString());
                strB.Append("</td>");
                strB.Append("<th>教学服务模式：</th>");
                strB.Append("<td>");
                strB.Append(dtbStudentInfo.Rows[0][7].ToString());
                strB.Append("</td>");
                strB.Append("</tr>");

                strB.Append("<tr>");
                strB.Append("<th>当前学费标准：</th>");
                strB.Append("<td>");
                strB.Append(dtbStudentInfo.Rows[0][8].ToString());
                strB.Append("</td>");
                strB.Append("<th>学费余额：</th>");
                strB.Append("<td>");
                strB.Append(dtbStudentInfo.Rows[0][9].ToString());
                strB.Append("</td>");
                strB.Append("</tr>");

                strB.Append("</table>");

                // The label's text is the HTML built above, so the label renders the table
                // directly.
                lblStudentInfo.Text = strB.ToString();
            }

            #endregion

            // Order matters here. BuildingFormDic fills ddlOperateType and sets strChangeType and
            // strChangeDest, and BuildingFormData reads all three.
            BuildingFormDic();

            BuildingFormData();
        }        
    }

   
    //填充学籍变动操作类型
    private void BuildingFormDic()
    {      
        #region 判断是否开启学生状态异动入口

        //是否开启学生状态异动入口
        BaseLogic baseLogic = new BaseLogic();
        // Only the first row of the university's switch table is used.
        System.Collections.Hashtable htSearch = new System.Collections.Hashtable();
        htSearch.Clear();
        htSearch.Add("UniversityCode", strUniversityCode);
        DataTable dtbIsStudentOpen = baseLogic.GetIsStudentOpen(htSearch);
        if (dtbIsStudentOpen.Rows.Count > 0)
        {
            // Each column is compared as text, so a null value reads as empty and counts as
            // closed.
            if (dtbIsStudentOpen.Rows[0]["ChangeSpecialityStStates"].ToString() == "1")
            {
                strChangeSpecialityStStates = "1";
            }
            if (dtbIsStudentOpen.Rows[0]["ChangeLevelStStates"].ToString() == "1")
            {
                strChangeLevelStStates = "1";
            }
            if (dtbIsStudentOpen.Rows[0]["ChangeLCenterStStates"].ToString() == "1")
            {
                strChangeLCenterStStates = "1";
            }
            if (dtbIsStudentOpen.Rows[0]["SuspendSchooStStates"].ToString() == "1")
            {
                strSuspendSchooStStates = "1";
            }
            if (dtbIsStudentOpen.Rows[0]["ChangeFormalStStates"].ToString() == "1")
            {
                strChangeFormalStStates = "1";
            }
            if (dtbIsStudentOpen.Rows[0]["QuitSchoolStStates"].ToString() == "1")
            {
                strQuitSchoolStStates = "1";
            }
            if (dtbIsStudentOpen.Rows[0]["CancelSchoolStStates"].ToString() == "1")
            {
                strCancelSchoolStStates = "1";
            }
        }
        //根据学生入口是否开启，进行判断
        if (strChangeSpecialityStStates != "1" && strChangeLevelStStates != "1"
                && strChangeLCenterStStates != "1" && strSuspendSchooStStates != "1"
                && strChangeFormalStStates != "1" && strQuitSchoolStStates != "1"
                && strCancelSchoolStStates != "1")
        {
            // Reached when all seven switches are closed, which includes a university with no
            // switch row at all.
            Response.Redirect("../Tip.aspx?ERROR_MESSAGE=您的学籍异动申请方式尚未开通，请与学习中心或者奥鹏中心联系，由他们代为您申请。");
        }
        #endregion

        StudentStudyStatusLogic studentStudyStatusLogic = new StudentStudyStatusLogic();

        // The same table is reused, and Clear is needed because Hashtable.Add throws on a key that
        // is already present.
        htSearch.Clear();
        htSearch.Add("StudentCode", strStudentCode);

        //是否有已申请未处理的学籍异动
        DataTable dtbStatusChange = studentStudyStatusLogic.GetStudentStatusChange(htSearch);
        // The grid lists all of the student's requests, whatever their status.
        GridViewStatusChange.DataSource = dtbStatusChange.DefaultView;
        GridViewStatusChange.DataBind();

        // Both pending values are reset first, so a request that has been processed since the last
        // render no longer locks the form. When several rows have status "0", the last one sets
        // the values.
        bool isHave = false;
        strChangeDest = null;
        strChangeType = null;
        for (int i = 0; i < dtbStatusChange.Rows.Count; i++)
        {
            //如果有未处理的异动
            if (dtbStatusChange.Rows[i]["Status"].ToString() == "0")
            {
                strChangeDest = dtbStatusChange.Rows[i]["CHANGEDEST"].ToString();
                strChangeType = dtbStatusChange.Rows[i]["ChangeType"].ToString();

                isHave = true;

                // Disabling all four inputs stops a second request from being submitted while one
                // is pending; the grid above still lists the pending request.
                ddlOperateType.Enabled = false;
                ddlOperateTarget.Enabled = false;
                txtApplyReason.Enabled = false;
                btnSave.Enabled = false;
            }
        }

        //判断是否只剩毕业鉴定，剩余毕业鉴定的学生不能进行学籍异动
        if (isHave == false)
        {
            // Checked only when nothing is pending. A positive count from StudentGraduateState
            // locks the inputs, but the operation list below is still filled.
            if (studentStudyStatusLogic.StudentGraduateState(htSearch) > 0)
            {             
                ddlOperateType.Enabled = false;
                ddlOperateTarget.Enabled = false;
                txtApplyReason.Enabled = false;
                btnSave.Enabled = false;              
            }
        }
        
        //根据开关表进行填充
        ListItem listItem;
        // Only these four operations are added, in this order, so the first open one becomes the
        // default selection. The suspension, regular-status and cancellation switches count only
        // toward the redirect check above.
        if (strChangeLevelStStates == "1")
        {
            listItem = new ListItem();
            listItem.Text = "转层次";
            listItem.Value = "转层次";
            ddlOperateType.Items.Add(listItem);
        }
        if (strChangeSpecialityStStates == "1")
        {
            listItem = new ListItem();
            listItem.Text = "转专业";
            listItem.Value = "转专业";
            ddlOperateType.Items.Add(listItem);
        }
        if (strChangeLCenterStStates == "1")
        {
            listItem = new ListItem();
            listItem.Text = "转学习中心";
            listItem.Value = "转学习中心";
            ddlOperateType.Items.Add(listItem);
        }
        if (strQuitSchoolStStates == "1")
        {
            listItem = new ListItem();
            listItem.Text = "自动退学";
            listItem.Value = "自动退学";
            ddlOperateType.Items.Add(listItem);
        }
    }

    //填充异动数据
    private void BuildingFormData()
    {
        //变量
        System.Collections.Hashtable htSearch = new System.Collections.Hashtable();
        StudentStudyStatusLogic studentStudyStatusLogic = new StudentStudyStatusLogic();
        BaseLogic baseLogic = new BaseLogic();
        DataTable datatable = new DataTable();

        // The target list is cleared and re-enabled on every call; the branches below disable it
        // again for operations that have no target.
        ddlOperateTarget.Items.Clear();
        ddlOperateTarget.Enabled = true;
        //从数据字典中获得学习状态变动条目
        if (ddlOperateType.Items.Count > 0)
        {
            // A pending request overrides the selection: with type "09", the major list is built
            // even if the dropdown shows another operation. Codes other than 08, 09 and 15 leave
            // the selection in force.
            strOperateType = ddlOperateType.SelectedValue.ToString();
            if (strChangeType != null)
            {
                if (strChangeType == "08")
                {
                    strOperateType = "转学习中心";
                }
                else if (strChangeType == "09")
                {
                    strOperateType = "转专业";
                }
                else if (strChangeType == "15")
                {
                    strOperateType = "转层次";
                }
            }
            switch (strOperateType)
            {
                case "转层次":
                    PlanTuition.Visible = true;
                    htSearch.Clear();
                    htSearch.Add("StudyType", strStudyType);
                    htSearch.Add("RecruitBatchID", strRecruitBatchID);
                    htSearch.Add("LCenterCode", strLCenterCode);//虽然本存储过程不用到学习中心标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数
                    htSearch.Add("SpecialityID", strSpecialityID);//虽然本存储过程不用到学习中心标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数
                    // With a fee-deduction record, targets are limited to the student's study
                    // mode, the current value is removed, and a pending destination is reselected
                    // and locked. Without one, StudyMode is sent empty. The major and centre cases
                    // follow the same pattern.
                    if (studentStudyStatusLogic.JudgeIsDeductFeeRecord(strStudentCode))
                    {
                        htSearch.Add("StudyMode", strStudyMode);                       
                        // The list is bound only when rows come back; otherwise it stays empty
                        // from the Clear above.
                        datatable = studentStudyStatusLogic.GetTrunLevelByStudyMode(htSearch);
                        if (datatable != null && datatable.Rows.Count > 0)
                        {
                            ddlOperateTarget.DataSource = datatable.DefaultView;
                            ddlOperateTarget.DataTextField = "Name";
                            ddlOperateTarget.DataValueField = "LevelID";
                            ddlOperateTarget.DataBind();
                        }
                        //去除本身层次
                        ddlOperateTarget.Items.Remove(ddlOperateTarget.Items.FindByValue(strLevelID));
                        if (strChangeDest != null)
                        {
                            // Selecting the operation as well keeps the dropdown in step with the
                            // pending type that chose this branch.
                            ddlOperateType.SelectedValue = "转层次";
                            ddlOperateTarget.SelectedValue = strChangeDest;
                            ddlOperateTarget.Enabled = false;
                        }
                    }
                    else
                    {
                        htSearch.Add("StudyMode", "");
                        // In this branch the list binds its value to "LevelID", and the current
                        // level is not removed.
                        datatable = studentStudyStatusLogic.GetTrunLevelByStudyMode(htSearch);//StudentStudyStatusLogic里如果StudyMode为空将返回本学习中心下所有的层次
                        if (datatable != null)
                        {
                            ddlOperateTarget.DataSource = datatable.DefaultView;
                            ddlOperateTarget.DataTextField = "Name";
                            ddlOperateTarget.DataValueField = "LevelID";
                            ddlOperateTarget.DataBind();
                        }
                    }
                    break;

                case "转专业":
                    PlanTuition.Visible = true;
                    htSearch.Clear();
                    htSearch.Add("StudyType", strStudyType);
                    htSearch.Add("RecruitBatchID", strRecruitBatchID);
                    htSearch.Add("LCenterCode", strLCenterCode);//虽然本存储过程不用到学习中心标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数
                    htSearch.Add("LevelID", strLevelID);//虽然本存储过程不用到学习中心标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数

                    if (studentStudyStatusLogic.JudgeIsDeductFeeRecord(strStudentCode))
                    {
                        htSearch.Add("StudyMode", strStudyMode);                        
                        // Same as the level case, but keyed on SpecialityID, with LevelID sent as
                        // an extra key in place of SpecialityID.
                        datatable = studentStudyStatusLogic.GetTrunSpecialityByStudyMode(htSearch);
                        if (datatable != null && datatable.Rows.Count > 0)
                        {
                            ddlOperateTarget.DataSource = datatable.DefaultView;
                            ddlOperateTarget.DataTextField = "Name";
                            ddlOperateTarget.DataValueField = "SpecialityID";
                            ddlOperateTarget.DataBind();
                        }
                        //去除本身专业
                        ddlOperateTarget.Items.Remove(ddlOperateTarget.Items.FindByValue(strSpecialityID));
                        if (strChangeDest != null)
                        {
                            ddlOperateType.SelectedValue = "转专业";
                            ddlOperateTarget.SelectedValue = strChangeDest;
                            ddlOperateTarget.Enabled = false;
                        }
                    }
                    else
                    {
                        htSearch.Add("StudyMode", "");
                        // Here the value field is "SpecialityID", and the current major stays
                        // in the list.
                        datatable = studentStudyStatusLogic.GetTrunSpecialityByStudyMode(htSearch);//StudentStudyStatusLogic里如果StudyMode为空将返回本学习中心下所有的专业
                        if (datatable != null)
                        {
                            ddlOperateTarget.DataSource = datatable.DefaultView;
                            ddlOperateTarget.DataTextField = "Name";
                            ddlOperateTarget.DataValueField = "SpecialityID";
                            ddlOperateTarget.DataBind();
                        }
                    }
                    break;

                case "转学习中心":
                    PlanTuition.Visible = true;
                    htSearch.Clear();
                    htSearch.Add("StudyType", strStudyType);
                    htSearch.Add("RecruitBatchID", strRecruitBatchID);
                    htSearch.Add("LevelID", strLevelID);//虽然本存储过程不用到层次标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数
                    htSearch.Add("SpecialityID", strSpecialityID);//虽然本存储过程不用到层次标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数
                    // Centre changes send LevelID and SpecialityID as extra keys instead of
                    // LCenterCode, and bind on LCenterCode.
                    if (studentStudyStatusLogic.JudgeIsDeductFeeRecord(strStudentCode))
                    {
                        htSearch.Add("StudyMode", strStudyMode);                       
                        datatable = studentStudyStatusLogic.GetTrunLcenterByStudyMode(htSearch);
                        if (datatable != null && datatable.Rows.Count > 0)
                        {
                            ddlOperateTarget.DataSource = datatable.DefaultView;
                            ddlOperateTarget.DataTextField = "Name";
                            ddlOperateTarget.DataValueField = "LCenterCode";
                            ddlOperateTarget.DataBind();
                        }
                        //去除本身学习中心
                        ddlOperateTarget.Items.Remove(ddlOperateTarget.Items.FindByValue(strLCenterCode));
                        if (strChangeDest != null)
                        {
                            ddlOperateType.SelectedValue = "转学习中心";
                            ddlOperateTarget.SelectedValue = strChangeDest;
                            ddlOperateTarget.Enabled = false;
                        }
                    }
                    else
                    {
                        htSearch.Add("StudyMode", "");
                        datatable = studentStudyStatusLogic.GetTrunLcenterByStudyMode(htSearch);
                        if (datatable != null)
                        {
                            ddlOperateTarget.DataSource = datatable.DefaultView;
                            ddlOperateTarget.DataTextField = "Name";
                            ddlOperateTarget.DataValueField = "LCenterCode";
                            ddlOperateTarget.DataBind();
                        }
                    }
                    break;

                // Operations with no target hide the tuition row, so BuildingFormData2 skips the
                // tuition lookup for them.
                case "进修生转正":
                    PlanTuition.Visible = false;
                    ddlOperateTarget.Enabled = false;
                    break;

                case "休学":
                    ddlOperateTarget.Enabled = false;
                    PlanTuition.Visible = false;
                    break;

                case "取消学籍":
                    ddlOperateTarget.Enabled = false;
                    PlanTuition.Visible = false;
                    break;

                case "自动退学":
                    ddlOperateTarget.Enabled = false;
                    PlanTuition.Visible = false;
                    break;
            }
            //包含退学标准
            BuildingFormData2();
        }

        // With no operation available, the form is locked. This also covers universities whose
        // only open switches add no item to the list.
        if (ddlOperateType.Items.Count == 0)
        {
            ddlOperateType.Enabled = false;
            ddlOperateTarget.Enabled = false;
            txtApplyReason.Enabled = false;
            btnSave.Enabled = false;
        }
    }

    //包含退学标准
    private void BuildingFormData2()
    {
        //变量
        System.Collections.Hashtable htSearch = new System.Collections.Hashtable();
        StudentStudyStatusLogic studentStudyStatusLogic = new StudentStudyStatusLogic();
        StudentSelectCourseLogic studentSelectCourseLogic = new StudentSelectCourseLogic();
        DataTable datatable = new DataTable();

        // Both grids are emptied and the withdrawal label hidden first, so switching between
        // operations leaves no stale rows behind.
        GridViewSelectCourse.DataSource = null;
        GridViewSelectCourse.DataBind();

        GridViewCourseFeeCount.DataSource = null;
        GridViewCourseFeeCount.DataBind();

        QuitSchool.Visible = false;
        //先清空所有数据
        if (ddlOperateType.Items.Count > 0 && strChangeType == null)
        {
            // The course and refund lists load only when no request is pending; when a type is
            // pending, the grids stay empty and only the tuition part below runs.
            strOperateType = ddlOperateType.SelectedValue.ToString();
            switch (strOperateType)
            {
                case "转层次":
                    if (strChangeType == null)
                    {
                        htSearch.Clear();
                        htSearch.Add("LevelID", ddlOperateTarget.SelectedValue);
                        htSearch.Add("SpecialityID", strSpecialityID);
                        htSearch.Add("RecruitBatchID", strRecruitBatchID);
                        // For a level change, the selected target level replaces the current one,
                        // while the major and batch stay. The plan found for that combination
                        // becomes intNewTeachPlanID.
                        intNewTeachPlanID = studentStudyStatusLogic.GetTeachplanID(htSearch);

                        htSearch.Clear();
                        htSearch.Add("StudentCode", strStudentCode);
                        htSearch.Add("TeachPlanID", intTeachPlanID);
                        htSearch.Add("NewTeachPlanID", intNewTeachPlanID);
                        // The course query gets the old plan from view state and the new one just
                        // looked up; an old plan of 0 means none was stored.
                        datatable = studentSelectCourseLogic.GetStudentSelectCourse(htSearch);

                        GridViewSelectCourse.DataSource = datatable.DefaultView;
                        GridViewSelectCourse.DataBind();

                        GridViewCourseFeeCount.DataSource = null;
                        GridViewCourseFeeCount.DataBind();
                        btnSave.Enabled = true;
                    }
                    else
                    {
                        btnSave.Enabled = false;
                    }
                    break;

                case "转专业":
                    if (strChangeType == null)
                    {
                        htSearch.Clear();
                        htSearch.Add("LevelID", strLevelID);
                        // For a major change, the selected major replaces the current one, while
                        // the level and batch stay.
                        htSearch.Add("SpecialityID", ddlOperateTarget.SelectedValue);
                        htSearch.Add("RecruitBatchID", strRecruitBatchID);
                        intNewTeachPlanID = studentStudyStatusLogic.GetTeachplanID(htSearch);

                        htSearch.Clear();
                        htSearch.Add("StudentCode", strStudentCode);
                        htSearch.Add("TeachPlanID", intTeachPlanID);
                        htSearch.Add("NewTeachPlanID", intNewTeachPlanID);
                        datatable = studentSelectCourseLogic.GetStudentSelectCourse(htSearch);

                        GridViewSelectCourse.DataSource = datatable.DefaultView;
                        GridViewSelectCourse.DataBind();

                        GridViewCourseFeeCount.DataSource = null;
                        GridViewCourseFeeCount.DataBind();
                        btnSave.Enabled = true;
                    }
                    else
                    {
                        btnSave.Enabled = false;
                    }
                    break;

                case "自动退学":
                    QuitSchool.Visible = true;

                    htSearch.Clear();
                    htSearch.Add("UniversityCode", strUniversityCode);
                    // Coefficients load only when the university has a row. Otherwise the array
                    // keeps the nulls it was created with, the row handler's parse fails, and each
                    // amount shows "0".
                    datatable = studentStudyStatusLogic.GetBackScaleModulus(htSearch);
                    if (datatable.Rows.Count > 0)
                    {
                        m_strBackScaleModulus[0] = datatable.Rows[0]["backfee1"].ToString();
                        m_strBackScaleModulus[1] = datatable.Rows[0]["backfee2"].ToString();
                        m_strBackScaleModulus[2] = datatable.Rows[0]["backfee3"].ToString();
                        m_strBackScaleModulus[3] = datatable.Rows[0]["backfee4"].ToString();
                        m_strBackScaleModulus[4] = datatable.Rows[0]["backfee_oth"].ToString();
                    }


                    htSearch.Clear();
                    htSearch.Add("StudentCode", strStudentCode);
                    // Binding raises GridViewCourseFeeCount_RowDataBound for each row, and that
                    // handler needs the coefficients just loaded.
                    datatable = studentStudyStatusLogic.GetStudent_UpBuildCoursesByStudentCode(htSearch);
                    GridViewCourseFeeCount.DataSource = datatable.DefaultView;
                    GridViewCourseFeeCount.DataBind();
                    break;
                   
            }
        }

        //绑定标准
        if (PlanTuition.Visible == true)
        {
            #region 由操作目标计算学籍异动类型
            //如果有未处理的异动，则不再按选择的操作类型计算操作将要执行的学籍异动类型，而按未处理的学籍异动记录决定异动类型
            htSearch.Clear();
            // Runs for level, major and centre changes, whose branches made PlanTuition visible;
            // the target sent is the current selection in ddlOperateTarget.
            htSearch.Add("StudentCode", strStudentCode);
            htSearch.Add("ChangeDest", ddlOperateTarget.SelectedValue);
           
            // The operation is read again because the switch above does not run while a request is
            // pending. A pending type then overrides it, as in BuildingFormData.
            strOperateType = ddlOperateType.SelectedValue.ToString();
            if (strChangeType != null)
            {
                if (strChangeType == "08")
                {
                    strOperateType = "转学习中心";
                }
                else if (strChangeType == "09")
                {
                    strOperateType = "转专业";
                }
                else if (strChangeType == "15")
                {
                    strOperateType = "转层次";
                }
            }
            // The codes are 15 for level, 09 for major and 08 for centre; any other operation
            // sends an empty type.
            switch (strOperateType)
            {
                case "转层次":
                    htSearch.Add("ChangeType", "15");
                    break;
                case "转专业":
                    htSearch.Add("ChangeType", "09");
                    break;
                case "转学习中心":
                    htSearch.Add("ChangeType", "08");
                    break;
                default:
                    htSearch.Add("ChangeType", "");
                    break;
            }

            #endregion

            // A null table means the target has no tuition standard, and saving is blocked.
            datatable = studentStudyStatusLogic.GetStudent_PresentPlanTuition(htSearch);

            if (datatable == null)
            {
                lblNewPlanTuition.Text = "<font color='red'>没有计划学费标准</font>";
                btnSave.Enabled = false;
            }
            else
            {
                // Study mode "2" shows a price per credit and "1" a total tuition; any other value
                // leaves both labels as they were. btnSave_Click later reads lblNewStudyMode's
                // text to decide whether to run the term tuition check.
                string studyMode = "";
                studyMode = datatable.Rows[0]["studymode"].ToString();
                if (studyMode == "2")
                {
                    lblNewStudyMode.Text = "学分制";
                    lblNewPlanTuition.Text = datatable.Rows[0]["standardtuition"].ToString() + "元/学分";
                }
                else if (studyMode == "1")
                {
                    lblNewStudyMode.Text = "学年制";
                    lblNewPlanTuition.Text = datatable.Rows[0]["standardtuition"].ToString() + " 元（总学费）";
                }
            }
        }

    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        System.Collections.Hashtable htInput = new System.Collections.Hashtable();
        System.Collections.Hashtable htOutput = new System.Collections.Hashtable();
        StudentStudyStatusLogic studentStudyStatusLogic = new StudentStudyStatusLogic();
        DataTable datatable = new DataTable();

        // Each branch checks eligibility, shows a message and returns early on failure, and
        // otherwise inserts one request. An early return skips the rebuild at the end, so the form
        // keeps its current state.
        strOperateType = ddlOperateType.SelectedValue.ToString();
        #region
        switch (strOperateType)
        {
            case "转层次":
                #region 转层次
                // The key string passed to JudgeStuStatusType picks the status rule to apply;
                // level changes use TurnLevel.
                if (!studentStudyStatusLogic.JudgeStuStatusType(strStudentCode, "TurnLevel"))
                {
                    // MessgeBox shows the text on this page, and the return means nothing is
                    // inserted.
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("您的学籍状态不符合，不能进行转层次申请！", this.Page);
                    return;
                }
                //判断学年制层次标准学费是否与原层次一致
                if (strStudyMode == "1" && lblNewStudyMode.Text == "学年制")
                {
                    // The term-by-term tuition check runs only when both the current mode and the
                    // displayed new mode are academic-year. The label text is whatever
                    // BuildingFormData2 wrote on the last render.
                    htInput.Clear();
                    htInput.Add("RecruitID", strRecruitBatchID);
                    htInput.Add("LCenterCode", strLCenterCode);//虽然本存储过程不用到学习中心标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数
                    htInput.Add("LevelID", strLevelID);//虽然本存储过程不用到学习中心标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数
                    htInput.Add("SpecialityID", strSpecialityID);//虽然本存储过程不用到学习中心标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数

                    htInput.Add("ChangeDest", ddlOperateTarget.SelectedValue);
                    htInput.Add("ChangeType", "15");
                    // JudgeTermTuition gets the current batch, centre, level and major plus the
                    // target and the change type, so the same check serves all three change kinds;
                    // only ChangeType and the message differ.
                    if(studentStudyStatusLogic.JudgeTermTuition(htInput)==false)
                    {
                        TALRENIX.LMS.WebBase.BasePage.MessgeBox("本层次所对应招生计划中记录的各学期学费标准与原招生计划中记录的各学期学费标准不一致，不允许转入本层次", this.Page);
                        return;
                    }
                }
                htInput.Clear();
                htInput.Add("LevelID", ddlOperateTarget.SelectedValue);
                htInput.Add("SpecialityID", strSpecialityID);
                htInput.Add("RecruitBatchID", strRecruitBatchID);
                // The new plan is looked up again from the current selection instead of being read
                // from the field, because that field is not kept across postbacks.
                intNewTeachPlanID = studentStudyStatusLogic.GetTeachplanID(htInput);

                htInput.Clear();
                htInput.Add("v_StudentCode", strStudentCode);
                htInput.Add("v_ChangeType", "15");//转层次
                htInput.Add("v_ApplyContent", txtApplyReason.Text.Trim().ToString());
                // The source packs the old level and both plans: for example, level 3, plan 120
                // and new plan 135 give "3_120_135".
                htInput.Add("v_ChangeSource", strLevelID + "_" + intTeachPlanID.ToString() + "_" + intNewTeachPlanID.ToString());
                htInput.Add("v_ChangeDest", ddlOperateTarget.SelectedValue);
                // The audit fields are left blank, and Status "0" marks the request as pending,
                // which is the value BuildingFormDic looks for when it locks the form.
                htInput.Add("v_ApplyMan", TALRENIX.LMS.WebBase.WebSession.User.LoginName);
                htInput.Add("v_ApplyDate", DateTime.Now);
                htInput.Add("v_AuditMan", "");
                htInput.Add("v_AuditContent", "");
                htInput.Add("v_AuditDate", DateTime.Now);
                htInput.Add("v_Status", "0");
                htInput.Add("v_ApplyRemarkFile", "");
                htOutput = studentStudyStatusLogic.InsertStudyStatusChange(htInput);
                // On_Result "0" reports failure and "1" success; any other value shows no message.
                if (htOutput["On_Result"].ToString() == "0")
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("申请失败！", this.Page);
                }
                else if (htOutput["On_Result"].ToString() == "1")
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("申请成功！", this.Page);
                }
                #endregion
                break;

            case "转专业":
                #region
                if (!studentStudyStatusLogic.JudgeStuStatusType(strStudentCode, "TurnSpcialty"))
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("您的学籍状态不符合，不能进行转专业申请！", this.Page);
                    return;
                }
                //判断学年制层次标准学费是否与原层次一致
                if (strStudyMode == "1" && lblNewStudyMode.Text == "学年制")
                {
                    htInput.Clear();
                    htInput.Add("RecruitID", strRecruitBatchID);
                    htInput.Add("LCenterCode", strLCenterCode);//虽然本存储过程不用到学习中心标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数
                    htInput.Add("LevelID", strLevelID);//虽然本存储过程不用到学习中心标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数
                    htInput.Add("SpecialityID", strSpecialityID);//虽然本存储过程不用到学习中心标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数
 
                    htInput.Add("ChangeDest", ddlOperateTarget.SelectedValue);
                    htInput.Add("ChangeType", "09");
                    if(studentStudyStatusLogic.JudgeTermTuition(htInput)==false)
                    {
                        TALRENIX.LMS.WebBase.BasePage.MessgeBox("本专业所对应招生计划中记录的各学期学费标准与原招生计划中记录的各学期学费标准不一致，不允许转入本专业", this.Page);
                        return;
                    }
                }
                htInput.Clear();
                htInput.Add("LevelID", strLevelID);
                htInput.Add("SpecialityID", ddlOperateTarget.SelectedValue);
                htInput.Add("RecruitBatchID", strRecruitBatchID);
                // Same lookup as the major branch in BuildingFormData2, using the selected major
                // and the current level.
                intNewTeachPlanID = studentStudyStatusLogic.GetTeachplanID(htInput);

                htInput.Clear();
                htInput.Add("v_StudentCode", strStudentCode);
                htInput.Add("v_ChangeType", "09");//转专业
                htInput.Add("v_ApplyContent", txtApplyReason.Text.Trim().ToString());
                // Same encoding as the level case, but it starts with the current major: for
                // example, "12_120_140".
                htInput.Add("v_ChangeSource", strSpecialityID + "_" + intTeachPlanID.ToString() + "_" + intNewTeachPlanID.ToString());
                htInput.Add("v_ChangeDest", ddlOperateTarget.SelectedValue);
                htInput.Add("v_ApplyMan", TALRENIX.LMS.WebBase.WebSession.User.LoginName);
                htInput.Add("v_ApplyDate", DateTime.Now);
                htInput.Add("v_AuditMan", "");
                htInput.Add("v_AuditContent", "");
                htInput.Add("v_AuditDate", DateTime.Now);
                htInput.Add("v_Status", "0");
                htInput.Add("v_ApplyRemarkFile", "");
                htOutput = studentStudyStatusLogic.InsertStudyStatusChange(htInput);
                if (htOutput["On_Result"].ToString() == "0")
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("申请失败！", this.Page);
                }
                else if (htOutput["On_Result"].ToString() == "1")
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("申请成功！", this.Page);
                }
                #endregion
                break;

            case "转学习中心":
                #region
                if (!studentStudyStatusLogic.JudgeStuStatusType(strStudentCode, "TurnLearnCenter"))
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("您的学籍状态不符合，不能进行转学习中心申请！", this.Page);
                    return;
                }
                // A true result means fees are still unreported. This also blocks suspension and
                // withdrawal.
                if (studentStudyStatusLogic.JudgeStudentIsCollectConfirm(strStudentCode))
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("您还存在有未上报确认的费用，不能进行转学习中心申请！", this.Page);
                    return;
                }
                //判断学年制层次标准学费是否与原层次一致
                if (strStudyMode == "1" && lblNewStudyMode.Text == "学年制")
                {
                    htInput.Clear();
                    htInput.Add("RecruitID", strRecruitBatchID);
                    htInput.Add("LCenterCode", strLCenterCode);//虽然本存储过程不用到学习中心标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数
                    htInput.Add("LevelID", strLevelID);//虽然本存储过程不用到学习中心标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数
                    htInput.Add("SpecialityID", strSpecialityID);//虽然本存储过程不用到学习中心标识，但为了与费用折算时的存储过程的一致性，仍然保留此参数

                    htInput.Add("ChangeDest", ddlOperateTarget.SelectedValue);
                    htInput.Add("ChangeType", "08");
                    if(studentStudyStatusLogic.JudgeTermTuition(htInput)==false)
                    {
                        TALRENIX.LMS.WebBase.BasePage.MessgeBox("本学习中心所对应招生计划中记录的各学期学费标准与原招生计划中记录的各学期学费标准不一致，不允许转入学习中心", this.Page);
                        return;
                    }
                }
                htInput.Clear();
                htInput.Add("v_StudentCode", strStudentCode);
                htInput.Add("v_ChangeType", "08");//转学习中心
                htInput.Add("v_ApplyContent", txtApplyReason.Text.Trim().ToString());
                // Centre changes send only the current centre code as the source, with no plan
                // ids.
                htInput.Add("v_ChangeSource", strLCenterCode);
                htInput.Add("v_ChangeDest", ddlOperateTarget.SelectedValue);
                htInput.Add("v_ApplyMan", TALRENIX.LMS.WebBase.WebSession.User.LoginName);
                htInput.Add("v_ApplyDate", DateTime.Now);
                htInput.Add("v_AuditMan", "");
                htInput.Add("v_AuditContent", "");
                htInput.Add("v_AuditDate", DateTime.Now);
                htInput.Add("v_Status", "0");
                htInput.Add("v_ApplyRemarkFile", "");
                htOutput = studentStudyStatusLogic.InsertStudyStatusChange(htInput);
                if (htOutput["On_Result"].ToString() == "0")
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("申请失败！", this.Page);
                }
                else if (htOutput["On_Result"].ToString() == "1")
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("申请成功！", this.Page);
                }
                #endregion
                break;

            case "进修生转正":
                #region
                // Converting to regular status uses the TurnOther1 rule and type 11 with a fixed
                // destination code; BuildingFormDic adds no list item for this operation.
                if (!studentStudyStatusLogic.JudgeStuStatusType(strStudentCode, "TurnOther1"))
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("学籍状态必须为\"课程进修\"、\"未录转进修\"或\"正式转课程进修\";学籍状态不符合，不能课程进修转正式！", this.Page);
                    return;
                }

                htInput.Clear();
                htInput.Add("v_StudentCode", strStudentCode);
                htInput.Add("v_ChangeType", "11");//进修转正式
                htInput.Add("v_ApplyContent", txtApplyReason.Text.Trim().ToString());
                // The source is the study type taken from the session, and the destination code is
                // passed as written.
                htInput.Add("v_ChangeSource", strStudentType);
                htInput.Add("v_ChangeDest", "05");
                htInput.Add("v_ApplyMan", TALRENIX.LMS.WebBase.WebSession.User.LoginName);
                htInput.Add("v_ApplyDate", DateTime.Now);
                htInput.Add("v_AuditMan", "");
                htInput.Add("v_AuditContent", "");
                htInput.Add("v_AuditDate", DateTime.Now);
                htInput.Add("v_Status", "0");
                htInput.Add("v_ApplyRemarkFile", "");
                htOutput = studentStudyStatusLogic.InsertStudyStatusChange(htInput);
                if (htOutput["On_Result"].ToString() == "0")
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("申请失败！", this.Page);
                }
                else if (htOutput["On_Result"].ToString() == "1")
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("申请成功！", this.Page);
                }
                #endregion
                break;

            case "休学":
                #region
                // Suspension uses the TurnOther rule plus the unreported-fee block, and is sent as
                // type 04.
                if (!studentStudyStatusLogic.JudgeStuStatusType(strStudentCode, "TurnOther"))
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("您的学籍状态不符合，不能进行休学申请！", this.Page);
                    return;
                }
                if (studentStudyStatusLogic.JudgeStudentIsCollectConfirm(strStudentCode))
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("您还存在有未上报确认的费用，不能进行休学申请！", this.Page);
                    return;
                }
                htInput.Clear();
                htInput.Add("v_StudentCode", strStudentCode);
                htInput.Add("v_ChangeType", "04");//休学
                htInput.Add("v_ApplyContent", txtApplyReason.Text.Trim().ToString());
                htInput.Add("v_ChangeSource", strStudentType);
                htInput.Add("v_ChangeDest", "08");
                htInput.Add("v_ApplyMan", TALRENIX.LMS.WebBase.WebSession.User.LoginName);
                htInput.Add("v_ApplyDate", DateTime.Now);
                htInput.Add("v_AuditMan", "");
                htInput.Add("v_AuditContent", "");
                htInput.Add("v_AuditDate", DateTime.Now);
                htInput.Add("v_Status", "0");
                htInput.Add("v_ApplyRemarkFile", "");
                htOutput = studentStudyStatusLogic.InsertStudyStatusChange(htInput);
                if (htOutput["On_Result"].ToString() == "0")
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("申请失败！", this.Page);
                }
                else if (htOutput["On_Result"].ToString() == "1")
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("申请成功！", this.Page);
                }
                #endregion
                break;

            // Cancellation inserts nothing, but it still reaches the rebuild below.
            case "取消学籍":
                break;

            case "自动退学":
                #region 自动退学
                if (!studentStudyStatusLogic.JudgeStuStatusType(strStudentCode, "TurnOther"))
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("您的学籍状态不符合，不能进行自动退学申请！", this.Page);
                    return;
                }
                if (studentStudyStatusLogic.JudgeStudentIsCollectConfirm(strStudentCode))
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("您还存在有未上报确认的费用，不能进行自动退学申请！", this.Page);
                    return;
                }
                htInput.Clear();
                htInput.Add("v_StudentCode", strStudentCode);
                // Withdrawal shares suspension's checks and is sent as type 01 with a fixed
                // destination code.
                htInput.Add("v_ChangeType", "01");//自动退学
                htInput.Add("v_ApplyContent", txtApplyReason.Text.Trim().ToString());
                htInput.Add("v_ChangeSource", strStudentType);
                htInput.Add("v_ChangeDest", "14");
                htInput.Add("v_ApplyMan", TALRENIX.LMS.WebBase.WebSession.User.LoginName);
                htInput.Add("v_ApplyDate", DateTime.Now);
                htInput.Add("v_AuditMan", "");
                htInput.Add("v_AuditContent", "");
                htInput.Add("v_AuditDate", DateTime.Now);
                htInput.Add("v_Status", "0");
                htInput.Add("v_ApplyRemarkFile", "");
                htOutput = studentStudyStatusLogic.InsertStudyStatusChange(htInput);
                if (htOutput["On_Result"].ToString() == "0")
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("申请失败！", this.Page);
                }
                else if (htOutput["On_Result"].ToString() == "1")
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("申请成功！", this.Page);
                }
                #endregion
                break;
        }
        #endregion

        //刷新数据
        BuildingFormDic();

        // Together with the BuildingFormDic call above, this rebuild lets a freshly inserted
        // status "0" row lock the inputs and appear in the request grid.
        BuildingFormData();
    }

    #region 学籍异动数据不用验证判断

    /// <summary>
    /// Changing the operation rebuilds the target list first, then, through BuildingFormData2, the
    /// grids and tuition for the first or preserved target.
    /// </summary>
    protected void ddlOperateType_SelectedIndexChanged(object sender, EventArgs e)
    {
        //清空表格值
        //数据填充
        BuildingFormData();
    }

    /// <summary>
    /// Changing the target keeps the target list and only recomputes the plan-dependent grids and
    /// tuition for the new selection.
    /// </summary>
    protected void ddlOperateTarget_SelectedIndexChanged(object sender, EventArgs e)
    {
        //清空表格值
        //数据填充
        BuildingFormData2();
    }

    #endregion

    #region GridView

    #region 转层次，转专业，转学习中心
    /// <summary>
    /// Only the footer is handled; data rows render as bound. Columns 8 and 9 each hold two amounts
    /// separated by a slash, and GetMultiSum totals each half separately.
    /// </summary>
    protected void GridViewSelectCourse_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        switch (e.Row.RowType)
        {
            case DataControlRowType.Footer:
                ////处理合计
                string s1 = GetMultiSum(8);
                string s2 = GetMultiSum(9);

                e.Row.ForeColor = System.Drawing.Color.Blue;

                e.Row.Cells[1].Text = "合计";
                e.Row.Cells[8].Text = string.Format("{0:C}", s1);
                e.Row.Cells[9].Text = string.Format("{0:C}", s2);
                break;
            default:
                break;
        }
    }
    #endregion

    #region 自动退学
    /// <summary>
    /// In each course row, cell 2 is the amount and cells 3 and 4 are the start and end dates; cell
    /// 5 receives the coefficient and cell 7 the amount multiplied by it.
    /// </summary>
    protected void GridViewCourseFeeCount_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        switch (e.Row.RowType)
        {
            case DataControlRowType.DataRow:
                //数据行中
                DateTime startDate = DateTime.Parse(e.Row.Cells[3].Text);//课程开始时间
                DateTime endDate = DateTime.Parse(e.Row.Cells[4].Text);//过期时间
                //退学折算系数为1
                e.Row.Cells[6].Text = "1";

                // Only whole days count, because TimeSpan.Days drops any partial day.
                TimeSpan tp = endDate.Subtract(startDate);
                if (tp.Days > 0)
                {
                    // The span is banded in whole 30-day blocks: 1–29 days is band 1, 30–59 band
                    // 2, 60–89 band 3 and 90–119 band 4. For example, 45 days gives 45/30+1 = 2,
                    // so backfee2 applies; with an amount of 200 and a coefficient of 0.5, cell 7
                    // shows 100.
                    switch (tp.Days / 30 + 1)
                    {
                        case 1:
                            e.Row.Cells[5].Text = m_strBackScaleModulus[0];
                            try
                            {
                                // A failure to parse either the amount or the coefficient text
                                // sets the amount to 0 instead of stopping the bind.
                                e.Row.Cells[7].Text = (double.Parse(e.Row.Cells[2].Text) * double.Parse(m_strBackScaleModulus[0])).ToString();
                            }
                            catch
                            {
                                e.Row.Cells[7].Text = "0";
                            }
                            break;
                        case 2:
                            e.Row.Cells[5].Text = m_strBackScaleModulus[1];
                            try
                            {
                                e.Row.Cells[7].Text = (double.Parse(e.Row.Cells[2].Text) * double.Parse(m_strBackScaleModulus[1])).ToString();
                            }
                            catch
                            {
                                e.Row.Cells[7].Text = "0";
                            }
                            break;
                        case 3:
                            e.Row.Cells[5].Text = m_strBackScaleModulus[2];
                            try
                            {
                                e.Row.Cells[7].Text = (double.Parse(e.Row.Cells[2].Text) * double.Parse(m_strBackScaleModulus[2])).ToString();
                            }
                            catch
                            {
                                e.Row.Cells[7].Text = "0";
                            }
                            break;
                        case 4:
                            e.Row.Cells[5].Text = m_strBackScaleModulus[3];
                            try
                            {
                                e.Row.Cells[7].Text = (double.Parse(e.Row.Cells[2].Text) * double.Parse(m_strBackScaleModulus[3])).ToString();
                            }
                            catch
                            {
                                e.Row.Cells[7].Text = "0";
                            }
                            break;
                        default:
                            // The default branch covers 120 days or more (Days/30 > 3), which all
                            // use backfee_oth.
                            if (tp.Days / 30 > 3)
                            {
                                e.Row.Cells[5].Text = m_strBackScaleModulus[4];
                                try
                                {
                                    e.Row.Cells[7].Text = (double.Parse(e.Row.Cells[2].Text) * double.Parse(m_strBackScaleModulus[4])).ToString();
                                }
                                catch
                                {
                                    e.Row.Cells[7].Text = "0";
                                }
                            }
                            else
                            {
                                e.Row.Cells[5].Text = "0";
                                e.Row.Cells[7].Text = "0";
                            }
                            break;
                    }
                }
                else
                {
                    // When the span is under one whole day, or the end is not after the start, the
                    // full amount is kept with coefficient 1.
                    e.Row.Cells[5].Text = "1";
                    e.Row.Cells[7].Text = e.Row.Cells[2].Text;
                }
                break;
            case DataControlRowType.Footer:
                e.Row.Cells[0].ForeColor = System.Drawing.Color.Blue;
                e.Row.Cells[7].ForeColor = System.Drawing.Color.Blue;
                e.Row.Cells[0].Text = "合计：";
                // The footer total is column 7 summed by GetSum over this grid.
                e.Row.Cells[7].Text = GetSum(7,GridViewCourseFeeCount).ToString();               
                break;
            default:
                break;
        }
    }
    #endregion


    #endregion


    #region 计算备注中特殊的('/')符号算合计


    private string GetMultiSum(int i)
    {
        double Val1 = 0;
        double Val2 = 0;
        string[] arrStr;

        foreach (GridViewRow gr in GridViewSelectCourse.Rows)
        {


            // Only the first two parts after Split are used, so "1/2/3" adds 1 and 2.
            if (gr.Cells[i].Text.IndexOf("/") >= 0)
            {
                arrStr = gr.Cells[i].Text.Split('/');

                if (!string.IsNullOrEmpty(arrStr[0]))
                {
                    Val1 += Convert.ToDouble(string.Format("{0:2F}", arrStr[0]));
                }
                if (!string.IsNullOrEmpty(arrStr[1]))
                {
                    Val2 += Convert.ToDouble(string.Format("{0:2F}", arrStr[1]));
                }
            }
        }

        return (Val1.ToString() + "/" + Val2.ToString());

    }

    /// <summary>
    /// Adds column i of the given grid, skipping cells with empty text; it has no slash handling.
    /// </summary>
    private double GetSum(int i,GridView GridViewName)
    {
        double Val = 0;

        // GridView.Rows holds only data rows, so the header and footer are not counted.
        foreach (GridViewRow gr in GridViewName.Rows)
        {
            if (!string.IsNullOrEmpty(gr.Cells[i].Text))
            {
                Val += Convert.ToDouble(string.Format("{0:2F}", gr.Cells[i].Text));
            }
        }

        return Val;
    }

    #endregion
    
}
