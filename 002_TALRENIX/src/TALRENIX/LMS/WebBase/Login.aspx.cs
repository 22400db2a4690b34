/*
 * Login page that brands itself by host name and can log in automatically from request values. The
 * HTTP_HOST switch picks the logo class, the help links and whether divAskOpen is shown, and one
 * host is redirected to LoginZalsaVo. On a first load, UserName and Pwd request values trigger a
 * login, Base64-decoded unless URLFrom is present, and saved cookies prefill the form. Login
 * stores or clears the credential cookies and then calls SecurityUtility.Login with the Url query
 * target.
 */
using System;
using Open.Foundation.Utils;
using Open.Security.Provider;

namespace TALRENIX.LMS.WebBase
{
	public partial class Student_Login : System.Web.UI.Page
	{
	    protected void Page_Load(object sender, EventArgs e)
		{
			// All branding, auto-login and cookie prefilling happen only on the first GET.
			// Postbacks go straight to the click handler.
			if (!Page.IsPostBack)
			{
                //根据域名显示不同的登录页面LoginLogoClass
                string loginLogoClass = "loginLogo";
                string Help = "";
                // HTTP_HOST is compared exactly, so a host that also carries a port number falls
                // through to the default branch.
                switch (Request.ServerVariables["HTTP_HOST"])
                {
                    case "portal.partner-one.example":
                        loginLogoClass = "loginLogoRentanex";
                        Help = "";
                        divAskOpen.Visible = false;
                        break;
                    case "portal-cn.partner-one.example":
                        loginLogoClass = "loginLogoRentanex";
                        Help = "";
                        divAskOpen.Visible = false;
                        break;
                    case "portal.partner-two.example":
                        // Response.Redirect with one argument ends the response, so nothing after
                        // this line runs for that host.
                        Response.Redirect("LoginZalsaVo.aspx");
                        break;
                    default:
                        loginLogoClass = "loginLogo";
                        Help = "&nbsp;<a href='http://www.provider.example/new_homepages/guide/help2.htm' target='_blank'>忘记密码了?</a>&nbsp;<a href='http://www.provider.example/new_homepages/xxHelp/mainFrame.htm' target='_blank'>使用指南</a>";
                        divAskOpen.Visible = true;
                        break;
                }
                // The default branch gives "<div class='loginLogo'>…", and the branded hosts give
                // the "loginLogoRentanex" class.
                LiteralLogo.Text = string.Format("<div class='{0}'><div class='systemTitle'>&nbsp;</div></div>", loginLogoClass);
                LiteralHelp.Text = Help;
				// Request[...] looks in the query string, form, cookies and server variables, so
				// any of these can supply the values.
				string userName = Request["UserName"];
				string password = Request["Pwd"];
			    string urlfrom = Request["URLFrom"];
				//存取从哪个URL传送过来
			    if (Request.ServerVariables["Http_Referer"] != null)
			    {
                    // The session key is always set, to the referrer when there is one and
                    // otherwise to an empty string.
                    System.Web.HttpContext.Current.Session["loginURLFrom"] = Request.ServerVariables["Http_Referer"].ToString();
			    }
			    else
			    {
			        System.Web.HttpContext.Current.Session["loginURLFrom"] = "";
			    }
				// Auto-login needs both values. Without URLFrom they are taken as Base64 and
				// decoded; with URLFrom they are used as received. In both cases they reach Login
				// without CrypProvider encryption.
				if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
				{
					if (string.IsNullOrEmpty(urlfrom))
					{
						userName = EncodingUtility.Base64Decode(userName);
						password = EncodingUtility.Base64Decode(password);
					}
					Login(userName, password);
				}

				chkIsSaveUserInfo.Attributes.Add("Class", "inputLoginCircle");

                //读取cookie信息
                try
                {
                    // The form is prefilled only when both cookies exist. The saved password goes
                    // into the input's value attribute. Any exception here is swallowed, so the
                    // page still renders.
                    if (Request.Cookies["LoginName"] != null && Request.Cookies["Password"] != null)
                    {
                        txtUserName.Text = Request.Cookies["LoginName"].Value.ToString();
                        txtPassword.Attributes["value"] = Request.Cookies["Password"].Value.ToString();
                    }
                }
                catch
                {
                }
			}
		}

		protected void lbtnLogin_Click(object sender, EventArgs e)
		{
		    string password = txtPassword.Text.Trim();
		    // The Password cookie holds the value Login last passed on, which on this path is
		    // already encrypted. So when the field still holds that cookie value, it is sent
		    // unchanged. For example, a new entry "abc" differs from the cookie and becomes
		    // Encryptor("abc").
		    if (Request.Cookies["Password"] == null || password != Request.Cookies["Password"].Value)
		    {
		        password = CrypProvider.Encryptor(password);
		    }
		    Login(txtUserName.Text.Trim(), password);
		}

	    private void Login(string userName, string password)
	    {
	        if (userName == "")
	        {
	            ClientScript.RegisterStartupScript(GetType(), "MessageShow",
	                                               "<script language='jscript'>alert('用户名不能为空！')</script>");
	            return;
	        }
	        if (password == "")
	        {
	            ClientScript.RegisterStartupScript(GetType(), "MessageShow",
	                                               "<script language='jscript'>alert('密码不能为空！')</script>");
	            return;
	        }

            //存储用户信息到Cookies
            try
            {
                // When the box is checked, the name and password are written to cookies, with the
                // password cookie marked HttpOnly. Otherwise both are set to empty strings. No
                // expiry is set here.
                if (chkIsSaveUserInfo.Checked == true)
                {
                    Response.Cookies["LoginName"].Value = userName;
                    Response.Cookies["Password"].Value = password;
                    Response.Cookies["Password"].HttpOnly = true;
                }
                else//清空cookie
                {
                    Response.Cookies["LoginName"].Value ="";
                    Response.Cookies["Password"].Value = "";
                }
            }
            catch
            {
            }


	        // The cookies are written before this call, so they are in the response even if the
	        // login itself fails.
	        SecurityUtility.Login(userName, password, NavUrl, Page);
	    }

	    private string NavUrl
		{
			get
			{
				// Returns null unless a "Url" query key is present. Otherwise it returns the
				// URL-decoded value.
				if (Request.QueryString.HasKeys() && Request.QueryString["Url"] != null)
				{
					return Server.UrlDecode(Request.QueryString["Url"].ToString());
				}
				return null;
			}
		}
	}
}
