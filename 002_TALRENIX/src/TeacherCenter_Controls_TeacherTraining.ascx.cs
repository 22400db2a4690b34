/*
 * Shows a training button only when the TeacherTrainingSwitch setting is "Yes" and the signed-in
 * teacher has an account-change number. Clicking the button logs the current user out and then
 * logs in as the user found under that number.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Teacher;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_Controls_TeacherTraining : System.Web.UI.UserControl
{
    /// <summary>
    /// 教师培训切换开关
    /// </summary>
    private string TeacherTrainingSwitch
    {
        get
        {
            // The appSettings key must exist, because ToString on a missing key throws.
            return ConfigurationManager.AppSettings["TeacherTrainingSwitch"].ToString();
        }
    }

    /// <summary>
    /// 开放大学内网用户
    /// </summary>
    private string OpenStudentCardNo
    {
        get
        {
            TeacherLogic talogic = new TeacherLogic();
            // The query runs again every time this property is read: once in Page_Load and once in
            // btnTrain_Click.
            return talogic.getAccountChangeInfo(WebSession.Teacher.TeacherID.ToString(), "teacher");

        }
    }
    /// <summary>
    /// 页面加载事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The comparison is case-sensitive, so only the exact text "Yes" turns the button on.
            if (TeacherTrainingSwitch == "Yes")
            {
                btnTrain.Visible = true;
            }
            else
            {
                btnTrain.Visible = false;
            }
            // Even with the switch on, the button is hidden when no account-change number is
            // found. Visibility is decided only on the first request.
            if (string.IsNullOrEmpty(OpenStudentCardNo))
            {
                btnTrain.Visible = false;
            }
        }
    }

    /// <summary>
    /// 教师培训的单击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnTrain_Click(object sender, EventArgs e)
    {
        TALRENIX.LMS.BusinessLogic.User.UserInfoLogic logic = new TALRENIX.LMS.BusinessLogic.User.UserInfoLogic();
        // The lookup takes the account-change number as either a login name or an OSCN.
        TALRENIX.LMS.BusinessEntities.User.UserInfo user = logic.GetUserByLoginNameOrOSCN(OpenStudentCardNo);
        // Logging out first means the following Login sets up the looked-up user's identity in
        // place of the teacher's.
        SecurityUtility.Logout(false);
        SecurityUtility.Login(user.LoginName, user.UserPassword, "", this.Page);
    }
}
