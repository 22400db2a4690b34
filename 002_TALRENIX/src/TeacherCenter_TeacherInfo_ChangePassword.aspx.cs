/*
 * Changes the signed-in user's password. Both entered passwords pass through
 * CrypProvider.Encryptor, and the old one is compared with the password cached on WebSession.User.
 * Only on a match is UserInfoLogic.ChangePassword called, and its status code picks the message
 * shown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.User;
using Open.Security.Provider;

public partial class TeacherCenter_TeacherInfo_ChangePassword : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
	{

	}

	protected void ButtonChange_Click(object sender, EventArgs e)
	{
		UserInfo objUserInfo = WebSession.User;
		string strOriginalPassword = CrypProvider.Encryptor(TextBoxOriginalPassword.Text);
		string strNewPassword = CrypProvider.Encryptor(TextBoxPassword.Text);

		// The check compares encrypted forms, so it holds only if Encryptor returns the same
		// output for the same input.
		if (strOriginalPassword != objUserInfo.UserPassword)
		{
			JsUtility.MessageBox("原密码错误，请重新输入！", this.Page);
			TextBoxOriginalPassword.Focus();
			return;
		}

		UserInfoLogic objUserInfoLogic = new UserInfoLogic();
		int iReturnValue = objUserInfoLogic.ChangePassword(WebSession.CurrentUserType, objUserInfo.UserID, objUserInfo.Email, strNewPassword);
		switch (iReturnValue)
		{
			case (int)UserInfoLogic.ChangeStatus.Success:
				// Updating the cached copy keeps later checks in this session in step with the new
				// password.
				objUserInfo.UserPassword = strNewPassword;
				JsUtility.MessageBoxAndClose("密码修改成功！", this.Page);
				break;
			case (int)UserInfoLogic.ChangeStatus.DbFailure:
				JsUtility.MessageBox("修改帐户信息失败，请稍候再试或与管理员联系！", this.Page);
				return;
			case (int)UserInfoLogic.ChangeStatus.MailFailure:
				JsUtility.MessageBox("无法连接到邮件服务器，请稍候再试或与管理员联系！", this.Page);
				break;
			case (int)UserInfoLogic.ChangeStatus.AllFailure:
				JsUtility.MessageBox("密码修改失败，请与管理员联系！", this.Page);
				break;
		}
	}
}
