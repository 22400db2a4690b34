/*
 * Builds a student's course-selection page. On first load it confirms the student may study and
 * has no blocking reason, then BuildingFormData fills the quota labels, the credit tip and six
 * grids from StudentSelectCourseLogic and BaseLogic queries keyed by student code, university code
 * and teach plan ID. Those keys, plus the login name, are kept in ViewState so postback handlers
 * can reuse them without reading the session again. The row-bound handlers hide key columns, add
 * textbook tooltips, client confirms and footer credit totals from GetSum. The select and delete
 * handlers call BuildingFormData again after changing data; the apply commands redirect to
 * StudentApplyAvoidCourse.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Data;
using Open.Foundation.Utils;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.StudentCourse;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.User;
using System.Drawing;

/// <summary>
/// Code-behind page; its grids depend on fixed column positions, so the cell indexes used in every
/// handler must match the column order in the markup.
/// </summary>
public class StudentCenter_TeachingManage_StudentSelectCourseList : System.Web.UI.Page
{
    protected Label lblInfo;
    protected Label lblMaxSelectCourseNO;
    protected Label lblSelectStudyCourseNO;
    protected Label lblSelectCourseBTime;
    protected Label lblSelectCourseETime;
    protected Label lblFactTuition;
    protected Label lblRemainStudyFee;
    protected Literal litPreferenceMemo;
    protected GridView GridViewPreference;
    protected GridView GridViewUnSelectCourse;
    protected GridView GridViewStudyCourse;
    protected Button btnCancelCourse;
    protected GridView GridViewAvoidCourse;
    protected GridView GridViewFinishCourse;
    protected GridView GridViewUnFinishCourse;

    /// <summary>
    /// Copy of PreferenceMemo taken together with litPreferenceMemo; stays empty when
    /// GetStudentCreditPreferenceInfo returns no row.
    /// </summary>
    protected string strMsg = "";

    /// <summary>
    /// 学生学号
    /// </summary>
    protected string strStudentCode { get { return (string)this.ViewState["StudentCode"]; } set { this.ViewState["StudentCode"] = value; } }

    /// <summary>
    /// 学生登陆用户名
    /// </summary>
    protected string strLoginName { get { return (string)this.ViewState["LoginName"]; } set { this.ViewState["LoginName"] = value; } }

    /// <summary>
    /// 学生所在高校代码
    /// </summary>
    protected string strUniversityCode { get { return (string)this.ViewState["UniversityCode"]; } set { this.ViewState["UniversityCode"] = value; } }

    /// <summary>
    /// 学生选择的教学计划ID
    /// </summary>
    protected int intTeachPlanID { get { object o = this.ViewState["TeachPlanID"]; return o == null ? 0 : (int)o; } set { this.ViewState["TeachPlanID"] = value; } }

    /// <summary>
    /// 是否允许免修请求提交
    /// </summary>
    protected string strAvoidStudyStStates = "";

    /// <summary>
    /// 是否允许代修请求提交
    /// </summary>
    protected string strSubstituteStStates = "";

    /// <summary>
    /// 是否允许免考请求提交
    /// </summary>
    protected string strAvoidExamStStates = "";

    /// <summary>
    /// 提示信息赋值表
    /// </summary>
    protected int intGraudateCredit = 0;
    /// <summary>
    /// A value of -1 means no graduate requirement was read; GetCreditTip treats any negative
    /// target as state 0 and skips the remaining-credit arithmetic for it.
    /// </summary>
    protected int intGraudateMustCredit = -1;
    protected int intGraudateChooseCredit = -1;
    /// <summary>
    /// The -1000 default stays when its target is negative or no credit row exists; it is never
    /// printed, because the tip text uses a remainder only in state 1, which needs a non-negative
    /// target and a credit row.
    /// </summary>
    protected int intRemainGraudateMustCredit = -1000;
    protected int intRemainGraudateChooseCredit = -1000;
    protected string[] m_strBackScaleModulus = new string[5];
    /// <summary>
    /// Runs its setup only on the first request; postbacks are served by the command handlers using
    /// the ViewState keys.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            StudentSchoolInfo schoolinfo = WebSession.StudentSchoolInfomation;
            StudentBaseInfo basinfo = WebSession.Student;
            // The student code is stored first because IsStudy and every later query are keyed by
            // it.
            this.strStudentCode = schoolinfo.StudentCode;

            BaseLogic logic1 = new BaseLogic();
            bool flag = logic1.IsStudy(this.strStudentCode);
            if (!flag)
            {

                // Response.Redirect(string) ends the response, so a student who is not studying
                // gets none of the page data.
                Response.Redirect("../Tip.aspx?ERROR_MESSAGE=" + BaseLogic.TipMessage[(int)TipEnum.NotStudy].ToString());

            }

            this.strLoginName = basinfo.LoginName;
            this.strUniversityCode = schoolinfo.UniversityCode;
            this.intTeachPlanID = schoolinfo.TeachPlanID;

            StudentSelectCourseLogic logic = new StudentSelectCourseLogic();
            Hashtable h1 = new Hashtable();

            h1.Clear();
            h1.Add("StudentCode", strStudentCode);
            // A non-blank Reason in the first row of the selection-condition query also sends the
            // student to the tip page, with that reason as the message.
            DataTable dt1 = logic.GetStudentSelectCourseCondition(h1);
            if (dt1.Rows.Count > 0)
            {
                string strRPeason = dt1.Rows[0]["Reason"].ToString().Trim();
                if (strRPeason != "")
                {
                    this.Response.Redirect("../Tip.aspx?ERROR_MESSAGE=" + strRPeason);
                }
            }
            // The button's client click returns IsDelete(); a false result stops the postback, so
            // btnCancelCourse_Click runs only after that check passes.
            btnCancelCourse.Attributes.Add("Onclick", "return IsDelete()");
            this.BuildingFormData();
        }
    }

    /// <summary>
    /// 给页面文件赋值
    /// </summary>
    private void BuildingFormData()
    {
        // One Hashtable is reused for every query and cleared before each one, so keys from an
        // earlier call such as TeachPlanID don't reach a query that takes only StudentCode.
        Hashtable h1 = new Hashtable();
        StudentSelectCourseLogic logic = new StudentSelectCourseLogic();
        BaseLogic logic1 = new BaseLogic();
        h1.Clear();
        h1.Add("StudentCode", strStudentCode);
        DataTable dt1 = logic.GetStudentSelectCourseBaseInfo(h1);
        if (dt1.Rows.Count > 0)
        {
            lblMaxSelectCourseNO.Text = dt1.Rows[0]["MaxSelectedCourses"].ToString();

            lblSelectCourseBTime.Text = dt1.Rows[0]["BeginTime"].ToString();
            lblSelectCourseETime.Text = dt1.Rows[0]["EndTime"].ToString();
            lblFactTuition.Text = dt1.Rows[0]["FactTuition"].ToString();
            lblRemainStudyFee.Text = dt1.Rows[0]["RemainFee"].ToString();
            // The remaining selectable count is shown only when RemainFee has text; for example
            // MaxSelectedCourses 8 and SelectStudyCourseNO 3 give 5.
            if (lblRemainStudyFee.Text != "")
            {
                lblSelectStudyCourseNO.Text = (Convert.ToInt32(dt1.Rows[0]["MaxSelectedCourses"].ToString()) - Convert.ToInt32(dt1.Rows[0]["SelectStudyCourseNO"].ToString())).ToString();
            }
        }

        h1.Clear();
        h1.Add("StudentCode", strStudentCode);
        // The graduate targets must be read before GetCreditTip at the next step, which compares
        // against them; with no row they keep their -1 defaults.
        dt1 = logic.GetStudentGraduateCondition(h1);
        if (dt1.Rows.Count > 0)
        {
            intGraudateCredit = Convert.ToInt32(dt1.Rows[0]["GraudateCredit"].ToString());
            intGraudateMustCredit = Convert.ToInt32(dt1.Rows[0]["GraudateMustCredit"].ToString());
            intGraudateChooseCredit = Convert.ToInt32(dt1.Rows[0]["GraudateChooseCredit"].ToString());
        }
        lblInfo.Text = GetCreditTip();

        h1.Clear();
        h1.Add("StudentCode", strStudentCode);
        h1.Add("TeachPlanID", this.intTeachPlanID);
        dt1 = logic.GetStudentCreditPreferenceInfo(h1);
        if (dt1.Rows.Count > 0)
        {
            this.litPreferenceMemo.Text = dt1.Rows[0]["PreferenceMemo"].ToString();
            strMsg = dt1.Rows[0]["PreferenceMemo"].ToString();
        }

        h1.Clear();
        h1.Add("StudentCode", strStudentCode);
        dt1 = logic.GetStudentPreferenceInfo(h1);
        GridViewPreference.DataSource = dt1.DefaultView;
        GridViewPreference.DataBind();

        h1.Clear();
        h1.Add("UniversityCode", this.strUniversityCode);
        // These flags are plain fields that start as "" on each request, so they must be set here
        // before GridViewUnSelectCourse is bound, since its RowDataBound decides which apply links
        // to show from them.
        dt1 = logic1.GetIsStudentOpen(h1);
        if (dt1.Rows.Count > 0)
        {
            if (dt1.Rows[0]["AvoidStudyStStates"].ToString() == "1")//是否允许免修请求提交
            {
                this.strAvoidStudyStStates = "1";
            }
            if (dt1.Rows[0]["SubstituteStStates"].ToString() == "1")   //是否允许代修请求提交
            {
                this.strSubstituteStStates = "1";
            }
            if (dt1.Rows[0]["AvoidExamStStates"].ToString() == "1") //是否允许免考请求提交
            {
                this.strAvoidExamStStates = "1";
            }

        }


        h1.Clear();
        h1.Add("StudentCode", strStudentCode);
        // The unselected grid is bound after the flags above; moving this above GetIsStudentOpen
        // would hide every apply link.
        dt1 = logic.GetUnStudentSelectCourse(h1);
        GridViewUnSelectCourse.DataSource = dt1.DefaultView;
        GridViewUnSelectCourse.DataBind();

        h1.Clear();
        h1.Add("StudentCode", strStudentCode);
        h1.Add("TeachPlanID", this.intTeachPlanID);
        dt1 = logic.GetStudentAvoidCourse(h1);
        GridViewAvoidCourse.DataSource = dt1.DefaultView;
        GridViewAvoidCourse.DataBind();


        h1.Clear();
        h1.Add("StudentCode", strStudentCode);
        h1.Add("TeachPlanID", this.intTeachPlanID);
        dt1 = logic.GetStudentStudyCourse(h1);
        GridViewStudyCourse.DataSource = dt1.DefaultView;
        GridViewStudyCourse.DataBind();
        h1.Clear();
        h1.Add("StudentCode", strStudentCode);
        h1.Add("TeachPlanID", this.intTeachPlanID);
        dt1 = logic.GetStudentFinishCourse(h1);
        GridViewFinishCourse.DataSource = dt1.DefaultView;
        GridViewFinishCourse.DataBind();
        h1.Clear();
        h1.Add("StudentCode", strStudentCode);
        h1.Add("TeachPlanID", this.intTeachPlanID);
        dt1 = logic.GetStudentUnFinishCourse(h1);
        GridViewUnFinishCourse.DataSource = dt1.DefaultView;
        GridViewUnFinishCourse.DataBind();

    }


    /// <summary>
    /// Shapes each row of the unselected-course grid: hides key columns, sets a textbook tooltip,
    /// wires the select confirm, hides apply links the university has not opened, and writes a
    /// credit total in the footer.
    /// </summary>
    protected void GridViewUnSelectCourse_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        switch (e.Row.RowType)
        {
            case DataControlRowType.Header:
                // Columns 6 to 9 and 11 are hidden in the header and data rows alike so the
                // columns stay aligned; the hidden cells still hold Text that the row command and
                // client script read.
                e.Row.Cells[6].Visible = false; //参考教材
                e.Row.Cells[7].Visible = false;  //课程编号
                e.Row.Cells[8].Visible = false;  //上级课程编号
                e.Row.Cells[9].Visible = false;  //计划编号
                e.Row.Cells[11].Visible = false;
                break;
            case DataControlRowType.DataRow:
                // A BoundField renders an empty value as "&nbsp;", so that text means no textbook.
                if (e.Row.Cells[6].Text == "&nbsp;")
                {
                    e.Row.ToolTip = "参考教材：无";
                }
                else
                {
                    e.Row.ToolTip = "参考教材" + e.Row.Cells[6].Text;
                }
                e.Row.Cells[6].Visible = false;
                e.Row.Cells[7].Visible = false;
                e.Row.Cells[8].Visible = false;
                e.Row.Cells[9].Visible = false;
                e.Row.Cells[11].Visible = false;
                LinkButton lbtn1 = (LinkButton)e.Row.Cells[10].FindControl("btnSelectCourse");
                // The confirm shows the course name from cell 1; on OK it returns IsSelect with
                // cell 4 and hidden cell 11, and on cancel it returns false so no postback
                // happens.
                lbtn1.Attributes.Add("OnClick", "if(window.confirm(\"确定要选择 " + e.Row.Cells[1].Text + " 课程进行学习？\")){return IsSelect('" + e.Row.Cells[4].Text + "','" + e.Row.Cells[11].Text + "')}else{return false;}");



                if (this.strAvoidStudyStStates != "1")
                {
                    LinkButton l1 = (LinkButton)e.Row.Cells[10].FindControl("btnAvoidStudy");
                    l1.Visible = false;
                }
                // The substitute link stays visible only when the flag is "1" and cell 2 reads
                // 必修课, so elective rows never offer it.
                if ((this.strSubstituteStStates != "1") || (e.Row.Cells[2].Text != "必修课"))
                {
                    LinkButton l2 = (LinkButton)e.Row.Cells[10].FindControl("btnSubstitute");
                    l2.Visible = false;
                }
                if (this.strAvoidExamStStates != "1")
                {
                    LinkButton l3 = (LinkButton)e.Row.Cells[10].FindControl("btnAvoidExam");
                    l3.Visible = false;
                }
                break;
            case DataControlRowType.Footer:
                // The footer is merged into one cell spanning all columns, with every other footer
                // cell hidden, to show the sum of column 4.
                e.Row.Cells[0].ColumnSpan = e.Row.Cells.Count;
                for (int i = 1; i < e.Row.Cells.Count; i++)
                {
                    e.Row.Cells[i].Visible = false;
                }
                e.Row.ForeColor = System.Drawing.Color.Blue;
                e.Row.Cells[0].Text = "待选课程学分：" + GetSum(4, this.GridViewUnSelectCourse).ToString();
                break;


        }
    }
    /// <summary>
    /// Handles the row buttons of the unselected grid: "选课" inserts a selection, and the three
    /// apply commands redirect with the row's course and plan keys.
    /// </summary>
    protected void GridViewUnSelectCourse_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The command argument is used as an index into Rows; the hidden cells 7, 8 and 9 give
        // course ID, parent course ID and plan ID.
        int i = Convert.ToInt32(e.CommandArgument);
        string strCourseID = GridViewUnSelectCourse.Rows[i].Cells[7].Text;
        string strProCourseID = GridViewUnSelectCourse.Rows[i].Cells[8].Text;
        string strTeachPlanID = GridViewUnSelectCourse.Rows[i].Cells[9].Text;
        string strProCourseName = GridViewUnSelectCourse.Rows[i].Cells[1].Text;
        if (e.CommandName == "选课")
        {
            String strstudyCouMode = "06";//自由选课
            String strIsBKCourse = "Y";
            // A posted txtStudyCouMode of "07" switches to mode 07 with NeedCharge "N"; any other
            // value keeps mode 06 with NeedCharge "Y".
            if (Request.Form["txtStudyCouMode"].Trim().ToString() == "07")
            {
                strstudyCouMode = "07";//补考选课
                strIsBKCourse = "N";
            }
            StudentSelectCourseLogic logic = new StudentSelectCourseLogic();
            Hashtable h1 = new Hashtable();
            Hashtable h2 = new Hashtable();
            h1.Add("v_StudentCode", this.strStudentCode);
            h1.Add("v_CourseID", strCourseID);
            h1.Add("v_UpbuildCourseID", strProCourseID);
            h1.Add("v_TeachPlanID", strTeachPlanID);
            h1.Add("v_NeedCharge", strIsBKCourse);
            h1.Add("v_ChooseMan", this.strLoginName);
            // ChooseManType "0" is sent together with the student's own login name as the chooser.
            h1.Add("v_ChooseManType", "0");
            h1.Add("v_UniversityCode", this.strUniversityCode);
            h1.Add("v_StudyCouMode", strstudyCouMode);
            h1.Add("v_choosedate", DateTime.Now.ToString());
            h2 = logic.InsertSelectCourse(h1);
            // OperateInfo "1" means success; any other value is shown to the user as the message
            // text.
            if (h2["OperateInfo"].ToString() != "1")
            {
                TALRENIX.LMS.WebBase.BasePage.MessgeBox(h2["OperateInfo"].ToString(), this.Page);
            }
            else if (h2["OperateInfo"].ToString() == "1")
            {
                TALRENIX.LMS.WebBase.BasePage.MessgeBox("选课成功！", this.Page);
            }
            // Rebinding after the insert refreshes the quota labels, credit tip and grids from the
            // stored data.
            this.BuildingFormData();
        }
        // Built for every command but used only by the three apply redirects, which differ only in
        // ApplyType 1, 2 or 3.
        string strNewQueryString = "&CourseID=" + strCourseID + "&UpbuildCourseID=" + strProCourseID + "&TeachPlanID=" + strTeachPlanID + "&UpbuildCourseName=" + strProCourseName;
        if (e.CommandName == "申请免修")
        {
            this.Response.Redirect("StudentApplyAvoidCourse.aspx?ApplyType=1" + strNewQueryString);
        }
        if (e.CommandName == "申请代修")
        {
            this.Response.Redirect("StudentApplyAvoidCourse.aspx?ApplyType=2" + strNewQueryString);
        }
        if (e.CommandName == "申请免考")
        {
            this.Response.Redirect("StudentApplyAvoidCourse.aspx?ApplyType=3" + strNewQueryString);
        }
    }
    /// <summary>
    /// Shapes rows of the in-study grid: wires the select-all checkbox, marks reservation state,
    /// locks rows not selected in the current period, and totals column 5 in the footer.
    /// </summary>
    protected void GridViewStudyCourse_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        CheckBox chk = new CheckBox();
        switch (e.Row.RowType)
        {
            case DataControlRowType.Header:
                e.Row.Cells[11].Visible = false;
                e.Row.Cells[12].Visible = false;
                e.Row.Cells[8].Visible = false;  //参考教材
                e.Row.Cells[0].Visible = true;  //checkbox headtext
                chk = (CheckBox)e.Row.Cells[0].FindControl("ChkAll");
                // InputAttributes puts the handler on the rendered input element itself rather
                // than on its wrapping span.
                chk.InputAttributes["Onclick"] = "SelectAll(this)";//全选checkbox
                break;
            case DataControlRowType.DataRow:
                if (e.Row.Cells[8].Text == "&nbsp;")
                {
                    e.Row.ToolTip = "参考教材：无";
                }
                else
                {
                    e.Row.ToolTip = "参考教材" + e.Row.Cells[8].Text;
                }
                e.Row.Cells[8].Visible = false;
                e.Row.Cells[11].Visible = false;
                e.Row.Cells[12].Visible = false;
                e.Row.Cells[0].Visible = true;
                // Any value other than "0" in cell 7 is shown as 已预约 and disables the row
                // checkbox, so a reserved course can't be picked for bulk cancel; "0" is shown as
                // 未预约.
                if (e.Row.Cells[7].Text != "0")
                {
                    CheckBox ch = (CheckBox)e.Row.Cells[0].FindControl("chkOption");
                    ch.Enabled = false;
                    e.Row.Cells[7].Text = "已预约";
                }
                else
                {
                    e.Row.Cells[7].Text = "未预约";
                }
                LinkButton l = (LinkButton)e.Row.Cells[0].FindControl("btnCancelSelectCourse");
                // Only rows whose hidden cell 12 is "1" keep an enabled cancel link and checkbox
                // and get the delete confirm; all other rows are locked, with the tooltip giving
                // the reason.
                if (e.Row.Cells[12].Text != "1")
                {
                    CheckBox ch = (CheckBox)e.Row.Cells[0].FindControl("chkOption");
                    l.Enabled = false;
                    l.ToolTip = "当前课程非本次选课期内所选，不允许退选课！";
                    ch.Enabled = false;
                }
                else
                {
                    l.Attributes.Add("Onclick", "return window.confirm(\"确定要删除选中的课程吗？\")");
                }
                break;
            case DataControlRowType.Footer:
                e.Row.Cells[0].ColumnSpan = e.Row.Cells.Count;
                for (int i = 1; i < e.Row.Cells.Count; i++)
                {
                    e.Row.Cells[i].Visible = false;
                }
                e.Row.ForeColor = System.Drawing.Color.Blue;
                // Footer total of column 5 labelled as the total credits in study.
                e.Row.Cells[0].Text = "在修课程总学分：" + GetSum(5, this.GridViewStudyCourse).ToString();
                break;
        }
    } protected void GridViewStudyCourse_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Cancels one course; hidden cell 11 holds the student-course ID, and the login name,
        // operator type "3" and client IP are recorded with the delete.
        int i = Convert.ToInt32(e.CommandArgument);
        if (e.CommandName == "退选课")
        {
            StudentSelectCourseLogic logic = new StudentSelectCourseLogic();
            Hashtable h1 = new Hashtable();
            Hashtable h2 = new Hashtable();
            h1.Clear();
            h1.Add("v_StuCourseID", GridViewStudyCourse.Rows[i].Cells[11].Text);
            h1.Add("v_Operator", this.strLoginName);
            h1.Add("v_OperatorType", "3");
            h1.Add("v_initialip", UserHelper.GetUserIp());
            h2 = logic.DeleteSelectCourse(h1);
            // ReturnValue "0" reports failure and "1" success; any other value shows no message,
            // but the page is still rebuilt.
            if (h2["ReturnValue"].ToString() == "0")
            {
                TALRENIX.LMS.WebBase.BasePage.MessgeBox("删除选课失败！", this.Page);
            }
            else if (h2["ReturnValue"].ToString() == "1")
            {
                TALRENIX.LMS.WebBase.BasePage.MessgeBox("删除选课成功！", this.Page);
            }
            this.BuildingFormData();
        }
    }
    /// <summary>
    /// Bulk cancel of every checked row in the in-study grid, sending the same fields as the single
    /// cancel command for each.
    /// </summary>
    protected void btnCancelCourse_Click(object sender, EventArgs e)
    {
        StudentSelectCourseLogic logic = new StudentSelectCourseLogic();
        Hashtable h1 = new Hashtable();
        Hashtable h2 = new Hashtable();
        int n = 0;
        string str = "";
        for (int i = 0; i < GridViewStudyCourse.Rows.Count; i++)
        {
            CheckBox ch = (CheckBox)GridViewStudyCourse.Rows[i].Cells[0].FindControl("chkOption");
            if (ch.Checked)
            {
                h1.Clear();
                h1.Add("v_StuCourseID", GridViewStudyCourse.Rows[i].Cells[11].Text);
                h1.Add("v_Operator", this.strLoginName);
                h1.Add("v_OperatorType", "3");
                h1.Add("v_initialip", UserHelper.GetUserIp());
                h2 = logic.DeleteSelectCourse(h1);
                // n counts failures, and str collects a per-course outcome using the name in cell
                // 2, so the message lists both successes and failures.
                if (h2["ReturnValue"].ToString() == "0")
                {
                    n++;
                    str += GridViewStudyCourse.Rows[i].Cells[2].Text + "删除选课失败！";
                }
                else if (h2["ReturnValue"].ToString() == "1")
                {
                    str += GridViewStudyCourse.Rows[i].Cells[2].Text + "删除选课成功！";
                }
            }
        }
        // With no failures a single success message is shown, including when no row was checked;
        // otherwise the full per-course list is shown.
        if (n == 0)
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("删除选课成功！", this.Page);
        }
        else
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox(str, this.Page);
        }
        this.BuildingFormData();
    }
    //计算Gridview某列（数字列）的合计（sum），传入列序号和gridview
    private double GetSum(int i, GridView GridViewName)
    {
        //定义一个double用于计算
        double Sum = 0;

        foreach (GridViewRow dr in GridViewName.Rows)
        {
            if (!string.IsNullOrEmpty(dr.Cells[i].Text))
            {
                Sum += Convert.ToDouble(string.Format("{0:2F}", dr.Cells[i].Text));
            }
        }

        return Sum;

    }




    /// <summary>
    /// Same pattern as the other grids for finished courses: column 6 holds the textbook text used
    /// for the tooltip, and the footer sums column 4 as credits earned.
    /// </summary>
    protected void GridViewFinishCourse_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        switch (e.Row.RowType)
        {
            case DataControlRowType.Header:
                e.Row.Cells[6].Visible = false;
                break;
            case DataControlRowType.DataRow:
                if (e.Row.Cells[6].Text == "&nbsp;")
                {
                    e.Row.ToolTip = "参考教材：无";
                }
                else
                {
                    e.Row.ToolTip = "参考教材" + e.Row.Cells[6].Text;
                }
                e.Row.Cells[6].Visible = false;
                break;
            case DataControlRowType.Footer:
                e.Row.Cells[0].ColumnSpan = e.Row.Cells.Count;
                for (int i = 1; i < e.Row.Cells.Count; i++)
                {
                    e.Row.Cells[i].Visible = false;
                }
                e.Row.ForeColor = System.Drawing.Color.Blue;
                e.Row.Cells[0].Text = "已获得总学分：" + GetSum(4, this.GridViewFinishCourse).ToString();
                break;
        }
    }
    /// <summary>
    /// Same handling for unfinished courses; the footer sums column 4 as credits not yet earned.
    /// </summary>
    protected void GridViewUnFinishCourse_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        switch (e.Row.RowType)
        {
            case DataControlRowType.Header:
                e.Row.Cells[6].Visible = false;
                break;
            case DataControlRowType.DataRow:
                if (e.Row.Cells[6].Text == "&nbsp;")
                {
                    e.Row.ToolTip = "参考教材：无";
                }
                else
                {
                    e.Row.ToolTip = "参考教材" + e.Row.Cells[6].Text;
                }
                e.Row.Cells[6].Visible = false;
                break;
            case DataControlRowType.Footer:
                e.Row.Cells[0].ColumnSpan = e.Row.Cells.Count;
                for (int i = 1; i < e.Row.Cells.Count; i++)
                {
                    e.Row.Cells[i].Visible = false;
                }
                e.Row.ForeColor = System.Drawing.Color.Blue;
                e.Row.Cells[0].Text = "未获学分：" + GetSum(4, this.GridViewUnFinishCourse).ToString();
                break;
        }
    }

    /// <summary>
    /// Builds the credit tip from GetStudentCreditInfo and the graduate targets read earlier; it
    /// returns "" when no credit row exists.
    /// </summary>
    private string GetCreditTip()
    {
        Hashtable h1 = new Hashtable();
        StudentSelectCourseLogic logic = new StudentSelectCourseLogic();
        int intSelectMustCredit, intSelectChooseCredit, intSubstituteCredit, intFinishMustCredit, intFinishChooseCredit, intMustCreditState, intChooseCreditState;
        string strMessage;
        intSelectMustCredit = intSelectChooseCredit = intSubstituteCredit = intFinishMustCredit = intFinishChooseCredit = intMustCreditState = intChooseCreditState = 0;
        strMessage = "";
        h1.Clear();
        h1.Add("StudentCode", this.strStudentCode);
        h1.Add("TeachPlanID", this.intTeachPlanID);
        DataTable dt1 = logic.GetStudentCreditInfo(h1);
        if (dt1.Rows.Count > 0)
        {
            //在修学分
            intSelectMustCredit = Convert.ToInt32(dt1.Rows[0]["SelectMustCredit"]);
            intSelectChooseCredit = Convert.ToInt32(dt1.Rows[0]["SelectChooseCredit"]);
            //已修学分
            intFinishMustCredit = Convert.ToInt32(dt1.Rows[0]["FinishMustCredit"]);
            intFinishChooseCredit = Convert.ToInt32(dt1.Rows[0]["FinishChooseCredit"]);
            //代修学分
            intSubstituteCredit = Convert.ToInt32(dt1.Rows[0]["SelectMustSubstituteCredit"]);
            // Substitute credit lowers the required target and raises the elective one; for
            // example required 40, substitute 4 and selected required 30 leave 6, and elective 20
            // with selected elective 24 leaves 0.
            if (intGraudateMustCredit >= 0)
            {
                intRemainGraudateMustCredit = intGraudateMustCredit - intSubstituteCredit - intSelectMustCredit;
            }
            if (intGraudateChooseCredit >= 0)
            {
                intRemainGraudateChooseCredit = intGraudateChooseCredit + intSubstituteCredit - intSelectChooseCredit;
            }
            // Each state is 0 for a negative target, 1 when selected credit is below the adjusted
            // target, 2 when selected meets it but finished does not, and 3 when finished meets
            // it; with a non-negative target one of 1 to 3 always applies.
            if (intGraudateMustCredit < 0)
            {
                intMustCreditState = 0;
            }
            else if (intSelectMustCredit < intGraudateMustCredit - intSubstituteCredit)
            {
                intMustCreditState = 1;
            }
            else if (intSelectMustCredit >= intGraudateMustCredit - intSubstituteCredit && intFinishMustCredit < intGraudateMustCredit - intSubstituteCredit)
            {
                intMustCreditState = 2;
            }
            else if (intFinishMustCredit >= intGraudateMustCredit - intSubstituteCredit)
            {
                intMustCreditState = 3;
            }
            // The elective target is raised by intSubstituteCredit, mirroring the required target, which
            // is lowered by intSubstituteCredit.
            if (intGraudateChooseCredit < 0)
            {
                intChooseCreditState = 0;
            }
            else if (intSelectChooseCredit < (intGraudateChooseCredit + intSubstituteCredit))
            {
                intChooseCreditState = 1;
            }
            else if (intSelectChooseCredit >= (intGraudateChooseCredit + intSubstituteCredit) && intFinishChooseCredit < (intGraudateChooseCredit + intSubstituteCredit))
            {
                intChooseCreditState = 2;
            }
            else if (intFinishChooseCredit >= (intGraudateChooseCredit + intSubstituteCredit))
            {
                intChooseCreditState = 3;
            }
            // Equal states give one combined message; with required 40, substitute 4, selected
            // required 30, elective 20, selected elective 24 and finished elective 10, the states
            // are 1 and 2, so two separate messages are joined.
            if (intMustCreditState == intChooseCreditState)
            {
                switch (intMustCreditState)
                {
                    case 0: strMessage = "现在为选课阶段，请根据高校安排的开设课程，并结合自己的实际情况选择要学习的课程！<br>";
                        break;
                    case 1: strMessage = "现在为选课阶段，请根据高校安排的开设课程，并结合自己的实际情况选择要学习的课程！截止到目前为止，您还差" + intRemainGraudateMustCredit.ToString() + "个学分的必修课与" + intRemainGraudateChooseCredit.ToString() + "个学分的选修课，才能顺利毕业！<br>";
                        break;
                    case 2: strMessage = "截止到目前为止，您在修和已修课程学分已经达到毕业规定的必修课和选修课的学分要求，恭喜您！<br>";
                        break;
                    case 3: strMessage = "截止到目前为止，您已经修满了毕业规定的必修课和选修课的学分要求，恭喜您！<br>";
                        break;
                }
            }
            else
            {
                // The separate switches have no case 0, so a side with a negative target adds
                // nothing to the message.
                switch (intMustCreditState)
                {
                    case 1: strMessage = "现在为选课阶段，请根据高校安排的开设课程，并结合自己的实际情况选择要学习的课程！截止到目前为止，您还差" + intRemainGraudateMustCredit.ToString() + "个学分的必修课，才能顺利毕业！<br>";
                        break;
                    case 2: strMessage = "截止到目前为止，您在修和已修课程学分已经达到毕业规定的必修课的学分要求，恭喜您！<br>";
                        break;
                    case 3: strMessage = "截止到目前为止，您已经修满了毕业规定的必修课的学分要求，恭喜您！<br>";
                        break;
                }
                switch (intChooseCreditState)
                {
                    case 1: strMessage = strMessage + "现在为选课阶段，请根据高校安排的开设课程，并结合自己的实际情况选择要学习的课程！截止到目前为止，您还差" + intRemainGraudateChooseCredit.ToString() + "个学分的选修课，才能顺利毕业！<br>";
                        break;
                    case 2: strMessage += "截止到目前为止，您在修和已修课程学分已经达到毕业规定的选修课的学分要求，恭喜您！<br>";
                        break;
                    case 3: strMessage += "截止到目前为止，您已经修满了毕业规定的选修课的学分要求，恭喜您！<br>";
                        break;
                }
            }
        }
        return strMessage;
    }
    /// <summary>
    /// For the avoid-course grid only the textbook column 6 is turned into a tooltip and hidden;
    /// this grid gets no footer total.
    /// </summary>
    protected void GridViewAvoidCourse_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        switch (e.Row.RowType)
        {
            case DataControlRowType.Header:
                e.Row.Cells[6].Visible = false;
                break;
            case DataControlRowType.DataRow:
                if (e.Row.Cells[6].Text == "&nbsp;")
                {
                    e.Row.ToolTip = "参考教材：无";
                }
                else
                {
                    e.Row.ToolTip = "参考教材" + e.Row.Cells[6].Text;
                }
                e.Row.Cells[6].Visible = false;
                break;
        }
    }

}
