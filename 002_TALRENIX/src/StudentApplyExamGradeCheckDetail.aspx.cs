/*
 * Shows the student's details and one subject's exam result, and lets the student submit a grade
 * re-check application with a reason. Page_Load reads the row's IDs and display values from the
 * query string sent by StudentApplyExamGradeCheck and repeats that page's checks that the student
 * is studying and that re-check is open. It then fills the labels and binds any existing
 * application detail through BuildFromData. btnSave_Click inserts the application using the IDs
 * kept in ViewState and rebinds the detail grid on success.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.BusinessLogic.StudentExam;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_TeachingManage_StudentApplyExamGradeCheckDetail : System.Web.UI.Page
{
    /// <summary>
    /// Plain fields, filled only on the first request; on postback they are empty again, and the
    /// labels keep their text through their own state instead.
    /// </summary>
    protected string strExamBatchCode = "";
    protected string strUpbuildCourseName = "";
    protected string strShowExamGrade = "";

    /// <summary>
    /// Kept in ViewState because btnSave_Click and BuildFromData use it again on postback.
    /// </summary>
    protected string strStuCourseID
    {
        get { return (string)ViewState["StuCourseID"]; }
        set { ViewState["StuCourseID"] = value; }
    }

    protected string strSubjectID
    {
        get { return (string)ViewState["SubjectID"]; }
        set { ViewState["SubjectID"] = value; }
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            StudentSchoolInfo oStudentSchoolInfomation = WebSession.StudentSchoolInfomation;
            StudentBaseInfo oStudentInfo = WebSession.Student;

            // A missing parameter becomes an empty string rather than failing here; the course
            // name is URL-decoded to match the encoding applied by the sending page.
            strStuCourseID = Request.QueryString["StuCourseID"] == null ? string.Empty : Request.QueryString["StuCourseID"].ToString();
            strSubjectID = Request.QueryString["SubjectID"] == null ? string.Empty : Request.QueryString["SubjectID"].ToString();
            strExamBatchCode = Request.QueryString["ExamBatchCode"] == null ? string.Empty : Request.QueryString["ExamBatchCode"].ToString();
            strUpbuildCourseName = Request.QueryString["UpbuildCourseName"] == null ? string.Empty : Server.UrlDecode(Request.QueryString["UpbuildCourseName"].ToString());
            strShowExamGrade = Request.QueryString["ShowExamGrade"] == null ? string.Empty : Request.QueryString["ShowExamGrade"].ToString();

            string UniversityCode =  oStudentSchoolInfomation.UniversityCode;
            string StudentCode = oStudentSchoolInfomation.StudentCode;

            #region 判断学员是否在学
            BaseLogic oStudentCourseBaseLogic = new BaseLogic();
            bool IsOpen = oStudentCourseBaseLogic.IsStudy(StudentCode);
            if (!IsOpen)
            {
                Response.Redirect("../Tip.aspx?ERROR_MESSAGE=" + BaseLogic.TipMessage[(int)TipEnum.NotStudy].ToString());
            }
            #endregion
            string IsExamGradeOpen = "";
            Hashtable htCondition = new Hashtable();
            htCondition.Clear();
            htCondition.Add("UniversityCode", UniversityCode);
            //判断成绩查询时间
            DataTable dtbExamGradeInquriy = oStudentCourseBaseLogic.GetIsStudentOpen(htCondition);
            // Same rule as the list page: only a first row whose ExamGradeCheckStStates is 1 lets
            // the student in, and anything else redirects to the tip page.
            if (dtbExamGradeInquriy.Rows.Count > 0 && dtbExamGradeInquriy.Rows[0]["ExamGradeCheckStStates"].ToString() == "1")
            {
                IsExamGradeOpen = "1";
            }
            if (IsExamGradeOpen != "1")
            {
                Response.Redirect("../Tip.aspx?ERROR_MESSAGE=您的成绩复查方式尚未开通，请与学习中心或者奥鹏中心联系，由他们代为您申请。");
            }

            lblUniversity.Text = new UniversityLogic().GetNameByCode(oStudentSchoolInfomation.UniversityCode);
            lblRecruitBatchCode.Text = new RecruitBatchLogic().GetCodeById(oStudentSchoolInfomation.RecruitBatchID);
            LevelName.Text = new LevelLogic().GetNameById(oStudentSchoolInfomation.LevelID);
            lblSpecialityName.Text = new SpecialityLogic().GetNameById(oStudentSchoolInfomation.SpecialityID);
            lblRealName.Text = oStudentInfo.RealName;
            lblLoginName.Text = oStudentInfo.LoginName;
            lblApplyMan.Text = oStudentInfo.RealName;
            // The application date shown is the server's current date in short form, not a stored
            // value.
            lblApplyDate.Text = System.DateTime.Now.ToShortDateString();
            // These values come straight from the request, so they are HTML-encoded before
            // display.
            lblBatchCode.Text = Server.HtmlEncode(strExamBatchCode);
            lblUpbuildCourseName.Text = Server.HtmlEncode(strUpbuildCourseName);
            lblShowExamGrade.Text = Server.HtmlEncode(strShowExamGrade);
           
            BuildFromData();
        }
    }

    private void BuildFromData()
    {
        Hashtable htCondition = new Hashtable();
        StudentExamGradeLogic oStudentExamGradeLogic = new StudentExamGradeLogic();
        #region 学员申请成绩核对科目设置
        htCondition.Add("v_studentcode", WebSession.StudentSchoolInfomation.StudentCode);
        // Both IDs must be numeric here; an empty value from a missing parameter makes
        // Convert.ToInt32 throw.
        htCondition.Add("v_stucourseid", Convert.ToInt32( strStuCourseID));
        htCondition.Add("v_subjectid", Convert.ToInt32(strSubjectID));
        DataTable dtbApplyCheck = oStudentExamGradeLogic.GetExamGradeCheckDetail(htCondition);

        GridViewApply.DataSource = dtbApplyCheck.DefaultView;
        GridViewApply.DataBind();
        #endregion 学员申请成绩核对科目设置
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        StudentExamGradeLogic oStudentExamGradeLogic = new StudentExamGradeLogic();
        Hashtable htCondition = new Hashtable();
        Hashtable htReturnValue = new Hashtable();

        htCondition.Add("V_ID", 0);
        htCondition.Add("V_StuCourseID", strStuCourseID);
        htCondition.Add("v_SubjectID", strSubjectID);
        // Apply type 1 with status 0 marks a new, unaudited application, whereas
        // StudentApplyExamGradeCheck sends type 2 and status 2 to cancel one.
        htCondition.Add("v_ApplyType", 1);// 新增申请 
        htCondition.Add("v_ApplyMan", WebSession.Student.LoginName);
        htCondition.Add("V_ApplyReason", txtApplyReason.Text);
        htCondition.Add("v_AuditMan", "");
        htCondition.Add("v_AuditContent", "");
        htCondition.Add("v_Status", "0");// 0：初始录入，1：审核通过；2：审核失败
        
        htReturnValue = oStudentExamGradeLogic.InsertExamGradeCheck(htCondition);
        // ReturnValue 0 means failure, and 1 means success with a rebind so the new application
        // appears; any other value shows no message.
        if (htReturnValue["ReturnValue"].ToString() == "0")
        {
            BasePage.MessgeBox("申请复查失败！", this.Page);
        }
        else if (htReturnValue["ReturnValue"].ToString() == "1")
        {
            BasePage.MessgeBox("申请复查成功！", this.Page);
            BuildFromData();
        }
    }
}
