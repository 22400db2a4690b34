/*
 * Password change page for the signed-in user. The first load saves the transfer URL as the return
 * target, shows the user's real name and disables the change button for the configured visitor
 * account. A change is accepted only when the encrypted old password matches the session user's
 * stored one; the result code then decides between an error message and a redirect.
 */
using System;
using System.Configuration;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.User;
using Open.Security.Provider;

namespace TALRENIX.LMS.WebBase
{
	public partial class SetPassword : System.Web.UI.Page
	{
		private string ReturnUrl
		{
			get
			{
				var o = ViewState["ReturnUrl"];
				// Falls back to "~/Login.aspx" when nothing was stored, including when TransferURL
				// was null at first load.
				if (o == null)
				{
					o = "~/Login.aspx";
				}
				return (string)o;
			}
			set { ViewState["ReturnUrl"] = value; }
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				ReturnUrl = WebUtility.TransferURL;

			    if(WebSession.User.LoginName==ConfigurationManager.AppSettings["VisitorName"])
			    {
			        ButtonChange.Enabled = false;
                    JsUtility.MessageBox("访客账户不能修改密码！", Page);
			    }
			    LiteralUser.Text = WebSession.User.RealName;
			}
		}

		protected void ButtonChange_Click(object sender, EventArgs e)
		{
			var userInfoEntity = WebSession.User;

			// Both entries are encrypted first, so the comparison is made between encrypted
			// values, and the new value is saved encrypted.
			string orginalPassword = CrypProvider.Encryptor(TextBoxOriginalPassword.Text);
			string newPassword = CrypProvider.Encryptor(TextBoxPassword.Text);

			if (orginalPassword != userInfoEntity.UserPassword)
			{
                //原密码错误，请重新输入！
				JsUtility.MessageBox("原密码错误，请重新输入！", Page);
				TextBoxOriginalPassword.Focus();
				return;
			}

			var logic = new UserInfoLogic();
            var result =logic.ChangePassword(WebSession.CurrentUserType, userInfoEntity.UserID, userInfoEntity.Email, newPassword);

		    // A result of 1 also updates the password held in the session. -1, -2 and -3 show a
		    // message and stay on the page. Any other value skips the update and still redirects.
		    switch (result)
		    {
		        case 1:
                    userInfoEntity.UserPassword = newPassword;
		            break;
		        case -1:
                    JsUtility.MessageBox("修改帐户信息失败，请稍候再试或与管理员联系！", this);
		            return;
		        case -2:
                    JsUtility.MessageBox("无法连接到邮件服务器，请稍候再试或与管理员联系！", this);
		            return;
		        case -3:
                    JsUtility.MessageBox("密码修改失败，请与管理员联系！", Page);
		            return;
		    }
            Response.Redirect(ReturnUrl);
        }
	}
}
