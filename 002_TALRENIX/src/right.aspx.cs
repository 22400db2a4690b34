/*
 * Right-hand student course area. Init loads the textbook-fee notice on first request, copies the
 * session student and school into view state, and adds the SingleArea control to Area on every
 * request. PreInit sets the theme and sets the role code to sysadmin, and OnPreRender turns that
 * code into a display name in RoleName. GetStudentBookMoney queries textbook money by student code
 * and writes a payment reminder only when exactly one row shows a positive balance.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.DataAccess.Oracle.RequirePlan;

/// <summary>
/// 右侧课程区域
/// 
/// 包括：
/// 1、学生课程列表
/// </summary>
public partial class StudentCenter_right : System.Web.UI.Page
{
    #region Class Field
    protected string RoleName;
    #endregion

    #region Page Property
    /// <summary>
    /// 当前学生信息
    /// </summary>
    protected TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo Student
    {
        // This reads back from view state, so it survives postbacks; before Init assigns it, the
        // key is absent and the getter returns null.
        get { return (TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo)ViewState["Student"]; }
        set { ViewState["Student"] = value; }
    }

    /// <summary>
    /// 当前学生的学校信息
    /// </summary>
    protected TALRENIX.LMS.BusinessEntities.User.StudentSchoolInfo StudentSchoolInfomation
    {
        get { return (TALRENIX.LMS.BusinessEntities.User.StudentSchoolInfo)ViewState["StudentSchoolInfomation"]; }
        set { ViewState["StudentSchoolInfomation"] = value; }
    }

    #endregion

    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(WebUtility.ThemeStyle))
            Page.Theme = WebUtility.ThemeStyle;

        // This is set before OnPreRender lowercases it, and with this value every request takes
        // the first switch case.
        RoleCodeDescription = "sysadmin";
    }
    protected void Page_Init(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
           
            LblScroll.Text = GetStudentBookMoney();
        }
        Student = WebSession.Student;
        StudentSchoolInfomation = WebSession.StudentSchoolInfomation;
        string universityCode = StudentSchoolInfomation.UniversityCode;
        // A dynamically loaded control has to be added again on every request, postbacks included,
        // for its state and events to be restored, which is why this line is outside the
        // IsPostBack check.
        Area.Controls.Add(this.TemplateControl.LoadControl("~/StudentCenter/Controls/SingleArea.ascx"));
    }

    #region Page Event
    /// <summary>
    /// 角色编码
    /// </summary>
    public string RoleCodeDescription
    {
        get { return (string)ViewState["RoleCodeDescription"]; }
        set { ViewState["RoleCodeDescription"] = value; }
    }
    protected override void OnPreRender(EventArgs e)
    {
        // The match ignores case, so SysAdmin becomes sysadmin. Unknown codes and defaultstudent
        // both fall through to the default label.
        switch (RoleCodeDescription.ToLower())
        {
            case "sysadmin":
                RoleName = "超级管理员";
                break;
            case "universityadmin":
                RoleName = "院校管理员(奥鹏大学)";
                break;
            case "universitystudent":
                RoleName = "学生(奥鹏大学)";
                break;
            case "defaultstudent":
            default:
                RoleName = "学生(其他大学)";
                break;

        }
        base.OnPreRender(e);
    }
    #endregion

    #region Page Method
    /// <summary>
    /// 设置用户信息
    /// </summary>
    /// <param name="roleCode"></param>
    private void SetUserInfo(string roleCode)
    {
    }
    /// <summary>
    /// 获取订教材说明
    /// </summary>
    /// <returns></returns>
    private string GetStudentBookMoney()
    {
        string strStudentMoney = "";
        string studentcode = TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.StudentCode;
        //查询学生是否有订书
        try
        {
            RequirePlan StuRequire = new RequirePlan();
            DataTable dtStuRequest = StuRequire.SelectStudentRequireMoneyData(studentcode);
            // Any row count other than exactly one, zero included, leaves the message empty.
            if (dtStuRequest != null)
            {
                if (dtStuRequest.Rows.Count == 1)
                {
                    decimal balance = 0;
                    try
                    {
                        // A balance that is null or can't be parsed throws inside this try, is
                        // swallowed, and stays 0, which suppresses the message.
                        balance = Convert.ToDecimal(dtStuRequest.Rows[0]["balance"].ToString());
                    }
                    catch { }
                    // A balance of 120.5, for example, produces a sentence naming realname,
                    // MaterialOwnershipName, require_money, student_money and 120.5 as the amount
                    // due.
                    if (balance> 0)//证明有欠费
                    {
                        strStudentMoney = dtStuRequest.Rows[0]["realname"].ToString();
                        strStudentMoney += "同学，你好，截至目前，学习中心已为您在";
                        strStudentMoney += dtStuRequest.Rows[0]["MaterialOwnershipName"].ToString();
                        strStudentMoney += "季教材征订期内进行了教材征订，征订的教材金额合计为";
                        strStudentMoney += dtStuRequest.Rows[0]["require_money"].ToString();
                        strStudentMoney += "元，您当前教材余额为";
                        strStudentMoney += dtStuRequest.Rows[0]["student_money"].ToString();
                        strStudentMoney += "元，请您及时在平台上缴纳教材费";
                        strStudentMoney += dtStuRequest.Rows[0]["balance"].ToString();
                        strStudentMoney += "元，以免影响教材新教材领取。";
                    }
                }
            }
        }
        catch
        {
            // Any failure in the query gives an empty string, so the scrolling label shows nothing
            // rather than an error.
            strStudentMoney = "";
        }
        return strStudentMoney;
    }
    #endregion


}
