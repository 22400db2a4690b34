/*
 * Lets a student register an email login. ButtonRegister_Click loads the student by the Id query
 * value and checks that the typed study card number matches. It then calls RegisterStudent with
 * the email, the password and the UniversityCode query value. On a result of 1 it loads the new
 * user by that email and hands it to SecurityUtility for sign-in and redirect; negative results
 * show a matching message.
 */
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.WebBase;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class StudentCenter_StudentInfo_StudentEmailReg : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {        
    }

    protected void ButtonRegister_Click(object sender, EventArgs e)
    {
        // int.Parse throws when Id is missing or not a number.
        int id = int.Parse(Request.QueryString["Id"]);

        StudentBaseInfoLogic logic = new StudentBaseInfoLogic();
        StudentBaseInfo student = logic.GetById(id);

        if (student == null)
            WebUtility.ShowMessagePage("学生编号错误，无法获取学生信息！");

        // The typed card number is trimmed before an exact, case-sensitive comparison.
        if (student.OpenStudentCardNo != this.TextBoxOpenStudentCardNo.Text.Trim())
        {
            JsUtility.MessageBox("学习卡号错误，请重新输入！", this);
            this.TextBoxOpenStudentCardNo.Focus();
            return;
        }

        string universityCode = Request.QueryString["UniversityCode"];
        string strEmail = this.TextBoxEmail.Text.Trim();
        int ret = logic.RegisterStudent(id, student.OpenStudentCardNo, strEmail, TextBoxPassword.Text, universityCode);
        switch (ret)
        {
            case 1:
                UserInfoLogic userInfoLogic = new UserInfoLogic();
                // The user is looked up by the email just registered; the cast below throws if the
                // returned user is not a StudentBaseInfo.
                UserInfo currentUser = userInfoLogic.GetUserByLoginNameOrOSCN(strEmail);

                SecurityUtility.StudentSetInfoAndRedirect((StudentBaseInfo)currentUser, null);
                break;
            case -1:
                JsUtility.MessageBox("邮箱名称已被他人使用，请输入其它名称！", this);
                break;
            case -2:
                JsUtility.MessageBox("无法连接到邮件服务器，请稍候再试或与管理员联系！", this);
                break;
            case -3:
                JsUtility.MessageBox("增加此用户名邮箱失败，请与管理员联系！", this);
                break;
        }
    }
}
