/*
 * Builds the student's left toolbar by writing raw <li><a> markup into Literal controls on each
 * request. Which links appear, and how they look, depends on the session's
 * StudentSchoolInfomation: UniversityCode, LcenterCode, StudyType, RecruitBatchID and
 * StudentStyle. The thesis link's URL, target, label and disabled attribute are worked out first
 * and only emitted later, inside the StudyType branch. The textbook-order and student-card lookups
 * are wrapped in catch-all blocks, so a failing lookup only leaves its link out. Any Literal that
 * is not assigned keeps whatever its markup sets.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.DataAccess.Oracle.RequirePlan;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.StudentGraduate;
/// <summary>
/// 学生端工具条（左工具条）
/// </summary>
public partial class StudentCenter_Controls_Toolbar : System.Web.UI.UserControl
{
    /// <summary>
    /// Each Literal holds one complete &lt;li&gt; element built in Page_Load; the text is written
    /// as raw HTML, not encoded.
    /// </summary>
    protected System.Web.UI.WebControls.Literal BookInfo;
    protected System.Web.UI.WebControls.Literal Expenses;
    protected System.Web.UI.WebControls.Literal SelectCourseInfo;
    protected System.Web.UI.WebControls.Literal Thesis;
    protected System.Web.UI.WebControls.Literal AssistOpinion;
    protected System.Web.UI.WebControls.Literal LiNetPay;
    protected System.Web.UI.WebControls.Literal Lirxcs;
    protected System.Web.UI.WebControls.Literal MyPoints;
    protected System.Web.UI.WebControls.Literal AcademicYearReg;
    protected System.Web.UI.WebControls.Literal SelectCourseList;
    protected System.Web.UI.WebControls.HyperLink HyperLinkChatRoom;
    protected System.Web.UI.WebControls.Literal ApplyGraduate;
    protected System.Web.UI.WebControls.Literal ApplyPreference;
    protected System.Web.UI.WebControls.Literal ApplyStudyStatusChange;
    protected System.Web.UI.WebControls.Literal PublicInfo;
    protected System.Web.UI.WebControls.Literal RecruitInfo;
    protected System.Web.UI.WebControls.Literal StudentBehavior;
    protected System.Web.UI.WebControls.Literal UnitExamExemptionApply;
    protected System.Web.UI.WebControls.Literal LiteralRequirePlan;
    protected System.Web.UI.WebControls.Literal LiteralGraduateInquiry;

    /// <summary>
    /// There is no IsPostBack check, so all links are rebuilt on every request, including
    /// postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        TALRENIX.LMS.BusinessEntities.User.StudentSchoolInfo studentSchoolInfo = WebSession.StudentSchoolInfomation;
        // This stays empty unless the university is one of those singled out below; it is inserted
        // verbatim into the thesis anchor as an extra attribute.
        string strAttribute_linkExams = "";

        // These are the defaults for the thesis link: an in-frame page under the app path, opened
        // in mainFrame. The university checks below may override them.
        string linkThesisText = "毕业论文";
        string strIndexUrl = string.Format("{0}/StudentCenter/Thesis/index.aspx", WebUtility.AppPath);
        string strTarget = "mainFrame";
        // For this university, and the next one, the thesis anchor gets disabled='disabled'.
        if (studentSchoolInfo.UniversityCode == "10635")
        {
            strAttribute_linkExams = "disabled='disabled'";
        }
        if (studentSchoolInfo.UniversityCode == "10613")
        {
            strAttribute_linkExams = "disabled='disabled'";
        }
        if (studentSchoolInfo.UniversityCode == "10055")
        {
            // The label depends on the batch threshold. For example, RecruitBatchID 2400 gives
            // 学位论文 and 2300 gives 毕业论文.
            if (studentSchoolInfo.RecruitBatchID >= 2322)
            {
                linkThesisText = "学位论文";
            }
            else
            {
                linkThesisText = "毕业论文";
            }
        }
        // For this university, the thesis and chat-room links point to external URLs read from app
        // settings and open in a new window. Each link gets its own key, computed as the MD5 of
        // the login name followed by that link's secret setting. The key is placed into the
        // LoginUrl format as {1}, with the login name as {0}.
        if (studentSchoolInfo.UniversityCode == "10295")
        {
            string loginname = WebSession.User.LoginName;
            string key = SecurityUtility.MD5(string.Format("{0}{1}", loginname, System.Configuration.ConfigurationManager.AppSettings["RALTEFEN.Thesis.Key"]));
            string url = string.Format(System.Configuration.ConfigurationManager.AppSettings["RALTEFEN.Thesis.LoginUrl"], loginname, key);
            strIndexUrl = url;
            strTarget = "_blank";

            key = SecurityUtility.MD5(string.Format("{0}{1}", loginname, System.Configuration.ConfigurationManager.AppSettings["RALTEFEN.ChatRoom.Key"]));
            url = string.Format(System.Configuration.ConfigurationManager.AppSettings["RALTEFEN.ChatRoom.LoginUrl"], loginname, key);

            this.HyperLinkChatRoom.NavigateUrl = url;
            this.HyperLinkChatRoom.Target = "_blank";

        }

        // The expense-details link is left out only when both the university and the
        // learning-center code match this pair.
        if (!(studentSchoolInfo.UniversityCode == "11414" && studentSchoolInfo.LcenterCode == "C0202302"))
        {
            this.Expenses.Text = string.Format("<li><a href='{0}/StudentCenter/TeachingQuery/StudentExpensesInfo.aspx' class='toolBtn5' target='mainFrame'>费用明细</a></li>"
            , WebUtility.AppPath);
        }
        if (!(studentSchoolInfo.UniversityCode == "11414" && studentSchoolInfo.LcenterCode == "C0202302"))
        {
            this.Expenses.Text = string.Format("<li><a href='{0}/StudentCenter/TeachingQuery/StudentExpensesInfo.aspx' class='toolBtn5' target='mainFrame'>费用明细</a></li>"
            , WebUtility.AppPath);

        }
        // The payment link is produced only for StudyType 01 or 08; the empty branch just below
        // leaves LiNetPay unset for the listed university and center codes.
        if (studentSchoolInfo.StudyType == "01" || studentSchoolInfo.StudyType == "08")
        {
            if (studentSchoolInfo.UniversityCode == "10048" || studentSchoolInfo.UniversityCode == "N0385" || studentSchoolInfo.LcenterCode == "T0543101")//函授站学生自已找站点缴费。
            {

            }
            else
            {
                // A student with more than one school record in the session must first confirm a
                // prompt that names the current level and speciality. Cancelling returns false and
                // stops navigation. Confirming sets href to the payment page before the click goes
                // through.
                if (WebSession.StudentSchoolInfomationList.Count > 1)
                {
                    // The doubled backslashes put a literal \r\n into the generated script, which
                    // the browser's confirm() shows as a line break.
                    string confrimStr = string.Format("同学您好，为了确保缴费无误，请先确认您当前的学习环境“{0}”与所要缴费的项目是否一致！\\r\\n如有不一致，请点击“学习环境转化”后继续此操作！"
                                                            , GetSpecialityName(WebSession.StudentSchoolInfomation.LevelID, WebSession.StudentSchoolInfomation.SpecialityID));
                    LiNetPay.Text = "<li><a href='#' class='toolBtn21' target='_Blank' onclick='if(confirm(\"" + confrimStr + "\")){this.href=\"NetPay/NetPayInterface.aspx\";}else{return false;}'><font color='red'>我要交费</font></a></li>";

                }
                else
                {
                    this.LiNetPay.Text = "<li><a href='NetPay/NetPayInterface.aspx' class='toolBtn21' target='_Blank'><font color='red'>我要交费</font></a></li>";
                }
            }
        }
        // The entry-test link is shown only for StudyType 01 and is skipped for one university
        // code.
        if (studentSchoolInfo.StudyType == "01" && studentSchoolInfo.UniversityCode != "10048")
        {
            this.Lirxcs.Text = "<li><a href='http://www.enroll.example/baoming/rxcs/rxcsmnt/A200101index_1.htm' class='toolBtn22' target='_blank'>入学测试</a></li>";
        }
        //教材征订链接.
        if (studentSchoolInfo.StudyType == "01")
        {
            // The textbook-order link appears only if the student's UniversityCode is found in the
            // table returned by selectRequireUniversityData. Any exception, such as a missing app
            // setting or a database error, is swallowed, so the link is simply absent.
            try
            {
                TALRENIX.LMS.DataAccess.Oracle.RequirePlan.RequirePlan requirePlan = new TALRENIX.LMS.DataAccess.Oracle.RequirePlan.RequirePlan();
                System.Data.DataTable dtRequireUniversity = requirePlan.selectRequireUniversityData();
                if (dtRequireUniversity != null && dtRequireUniversity.Rows.Count >= 1)
                {
                    bool isUniversityCodeExist = false;
                    foreach (DataRow drUniversityCode in dtRequireUniversity.Rows)
                    {
                        if (studentSchoolInfo.UniversityCode == drUniversityCode["UniversityCode"].ToString())
                        {
                            isUniversityCodeExist = true;
                            break;
                        }
                    }

                    if (isUniversityCodeExist)
                    {
                        string loadFrom = ConfigurationManager.AppSettings["LoadFrom"].ToString();
                        // The authenticator is built by URL-encoding StudentCode + LoadFrom +
                        // NetPaySecretKey and then taking its MD5. The RequirePlanPage format
                        // receives StudentCode as {0}, LoadFrom as {1} and this hash as {2}.
                        string authenticatorCode = Server.UrlEncode(studentSchoolInfo.StudentCode + loadFrom + ConfigurationManager.AppSettings["NetPaySecretKey"].ToString());
                        authenticatorCode = TALRENIX.LMS.WebBase.SecurityUtility.MD5(authenticatorCode);
                        string requirePlanUrl = string.Format(ConfigurationManager.AppSettings["RequirePlanPage"].ToString(), studentSchoolInfo.StudentCode, loadFrom, authenticatorCode);
                        this.LiteralRequirePlan.Text = "<li><a href='" + requirePlanUrl + "' class='toolBtn22' target='mainFrame'>教材征订</a></li>";
                    }
                }
            }
            catch
            { 
            }

        }
        // Students with StudyType 08 get none of the links in this block, and that includes the
        // thesis link prepared above.
        if (studentSchoolInfo.StudyType != "08")
        {
            string linkBookInfo = string.Format("{0}/StudentCenter/TeachingQuery/StudentTextBookInfo.aspx", WebUtility.AppPath);
            this.BookInfo.Text = "<li><a href='" + linkBookInfo + "' class='toolBtn4' target='mainFrame'>教材信息</a></li>";

            string linkSelectCourse = string.Format("{0}/StudentCenter/TeachingQuery/StudentSelectCourseInfo.aspx", WebUtility.AppPath);
            this.SelectCourseInfo.Text = "<li><a href='" + linkSelectCourse + "' class='toolBtn6' target='mainFrame'>选课记录</a></li>";

            string linkAssistOpinion = string.Format("{0}/StudentCenter/TeachingQuery/StudentAssistOpinion.aspx", WebUtility.AppPath);
            this.AssistOpinion.Text = "<li><a href='" + linkAssistOpinion + "' class='toolBtn6' target='mainFrame'>助学评价</a></li>";

            string mypoints = string.Format("{0}/StudentCenter/Behavior/Mall/MyPoints.aspx", WebUtility.AppPath);
            this.MyPoints.Text = "<li><a href='" + mypoints + "' class='toolBtn24' target='mainFrame'>查看积分</a></li>";

            string linkAcademicYearReg = string.Format("{0}/StudentCenter/TeachingManage/StudentAcademicYearReg.aspx", WebUtility.AppPath);
            this.AcademicYearReg.Text = "<li><a href='" + linkAcademicYearReg + "' class='toolBtn7' target='mainFrame'>学年注册</a></li>";

            string linkSelectCourseList = string.Format("{0}/StudentCenter/TeachingManage/StudentSelectCourseList.aspx", WebUtility.AppPath);
            this.SelectCourseList.Text = "<li><a href='" + linkSelectCourseList + "' class='toolBtn8' target='mainFrame'>自助选课</a></li>";

            string linkApplyGraduate = string.Format("{0}/StudentCenter/GraduateManage/StudentApplyGraduate.aspx", WebUtility.AppPath);
            this.ApplyGraduate.Text = "<li><a href='" + linkApplyGraduate + "' class='toolBtn12' target='mainFrame'>毕业管理</a></li>";

            string linkApplyPreference = string.Format("{0}/StudentCenter/TeachingManage/StudentApplyPreference.aspx", WebUtility.AppPath);
            this.ApplyPreference.Text = "<li><a href='" + linkApplyPreference + "' class='toolBtn14' target='mainFrame'>优惠申请</a></li>";

            string linkApplyStudyStatusChange = string.Format("{0}/StudentCenter/TeachingManage/StudentApplyStudyStatusChange.aspx", WebUtility.AppPath);
            this.ApplyStudyStatusChange.Text = "<li><a href='" + linkApplyStudyStatusChange + "' class='toolBtn15' target='mainFrame'>学籍异动</a></li>";

            string linkRecruitInfo = string.Format("{0}/StudentCenter/TeachingQuery/StudentRecruitInfo.aspx", WebUtility.AppPath);
            this.RecruitInfo.Text = "<li><a href='" + linkRecruitInfo + "' class='toolBtn20' target='mainFrame'>录取信息</a></li>";


            string linkStudentBehavior = string.Format("{0}/StudentCenter/StudentInfo/StudentBehavior.aspx", WebUtility.AppPath);
            this.StudentBehavior.Text = "<li><a href='" + linkStudentBehavior + "' class='toolBtn19' target='mainFrame'>课程统计</a></li>";

            string linkUnitExamExemptionApply = string.Format("{0}/StudentCenter/UnitExamExemption/UnitExamExemptionApply.aspx", WebUtility.AppPath);
            this.UnitExamExemptionApply.Text = "<li><a href='" + linkUnitExamExemptionApply + "' class='toolBtn6' target='mainFrame'>统考免考申请</a></li>";

            // The thesis link brings together the earlier choices: URL, target window, the
            // optional disabled attribute and the label.
            this.Thesis.Text = string.Format("<li><a href=\"{0}\" class='toolBtn18' Target='{1}' {2}>{3}</a></li>", strIndexUrl, strTarget, strAttribute_linkExams, linkThesisText);
        }
        else
        {

        }

        // distributedate stays empty if the student has no card row or if the lookup throws;
        // either way the graduate inquiry depends only on StudentStyle.
        StudentCardLogic studentCardLogic = new StudentCardLogic();
        string distributedate = "";
        try
        {
            System.Data.DataTable dtStudentCard = studentCardLogic.GetStudentCardInfo(WebSession.StudentSchoolInfomation.StudentCode);
            if (dtStudentCard.Rows.Count > 0)
            {
                distributedate = dtStudentCard.Rows[0]["distributedate"].ToString();
            }
        }
        catch
        { 
        }

        // The graduation-satisfaction survey link is shown when StudentStyle is 05 or when a card
        // distribution date exists.
        if (studentSchoolInfo.StudentStyle == "05" || !string.IsNullOrEmpty(distributedate))
        {
            //毕业满意度
            int queryId = 447;
            TALRENIX.LMS.BusinessLogic.Inquiry.Tb_e_QueryLogic query = new Tb_e_QueryLogic();
            Tb_e_Query entity = query.GetById(queryId);
            // The survey URL is app-relative. Replacing "~" with WebUtility.AppPath makes it
            // usable in a plain anchor, which opens in a new window.
            string strUrl_UniversalSatisfied = string.Format("~/Inquiry/View.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}", queryId.ToString(), "R1", "23859035-DD61-4C02-AB27-59190ABBC524");
            string u = strUrl_UniversalSatisfied.Replace("~", WebUtility.AppPath);
            this.LiteralGraduateInquiry.Text = string.Format("<li><a href=\"{0}\" class='toolBtn6' Target='{1}' >毕业满意调查</a></li>", u, "_blank");

        }
    }

    /// <summary>
    /// Returns "level－speciality", joined by a full-width dash, using the names from LevelLogic and
    /// SpecialityLogic. It is used in the payment confirmation text.
    /// </summary>
    protected string GetSpecialityName(int levelId, int specialityId)
    { 
        return string.Format("{0}－{1}",(new LevelLogic().GetNameById(levelId)),(new SpecialityLogic().GetNameById(specialityId)));
    }
}
