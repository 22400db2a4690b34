/*
 * Message page that shows WebUtility.TransferInfo and, when WebUtility.TransferURL is set, a
 * button that navigates there on the client side and gets focus.
 */
using System;
using System.Web;

namespace TALRENIX.LMS.WebBase
{
	public partial class Message: BasePage
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			string transFerUrl = WebUtility.TransferURL;
			MsgInfoText.Text = WebUtility.TransferInfo;
			if (string.IsNullOrEmpty(transFerUrl))
			{
				ButtonReturnUrl.Visible = false;
			}
			else
			{
				// A leading "~" is replaced with the application path, for example "~/a.aspx" with
				// an AppPath of "/lms" gives "/lms/a.aspx".
				if (transFerUrl.StartsWith("~"))
				{
					transFerUrl = WebUtility.AppPath + transFerUrl.Substring(1);
				}
				ButtonReturnUrl.OnClientClick = "window.location.href='" + transFerUrl + "'; return false";
				ButtonReturnUrl.Focus();
			}
		}
	}
}
