/*
 * Shows or hides a training button for the logged-in student and, when clicked, signs the session
 * into the account linked to the student's card number. Page_Load applies the configuration switch
 * only on first load, then on every request hides the button when no linked login name is found;
 * the click handler looks that account up and logs in with its stored credentials.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.Teacher;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.BusinessEntities.User;

public partial class StudentCenter_Controls_TeacherTraining : System.Web.UI.UserControl
{
    /// <summary>
    /// An ordinary field, so it starts as "hidden" on every request; only a first load with the
    /// switch set to "Yes" and a linked login name leaves it "visible".
    /// </summary>
    public string _mvisibility = "hidden";

    /// <summary>
    /// 教师资格控制开关
    /// </summary>
    private string TeacherTrainingSwitch
    {
        // The setting must exist, since a missing key yields null and ToString then throws; only
        // the exact string "Yes" turns the button on.
        get { return System.Configuration.ConfigurationManager.AppSettings["TeacherTrainingSwitch"].ToString(); }
    }

    /// <summary>
    /// 当前用户登录名
    /// </summary>
    private string Loginname
    {
        get
        {
            TeacherLogic tl = new TeacherLogic();
            // Queried afresh on each read, so Page_Load and the click handler each make their own
            // lookup.
            return tl.getAccountChangeInfo(WebSession.Student.OpenStudentCardNo, "student");
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (TeacherTrainingSwitch == "Yes")
            {
                _mvisibility = "visible";
                btnTrain.Visible = true;
            }
            else
            {
                _mvisibility = "hidden";
                btnTrain.Visible = false;
            }

        }
        if (String.IsNullOrEmpty(Loginname))
        {
            _mvisibility = "hidden";
            btnTrain.Visible = false;
        }
    }

    protected void btnTrain_Click(object sender, EventArgs e)
    {
        UserInfoLogic _userInfoLogic = new UserInfoLogic();
        UserInfo _userInfo = _userInfoLogic.GetUserByLoginNameOrOSCN(Loginname);

        // The current session is ended before signing in as the looked-up user.
        SecurityUtility.Logout(false);
        SecurityUtility.Login(_userInfo.LoginName, _userInfo.UserPassword, "", this.Page);
    }
}
