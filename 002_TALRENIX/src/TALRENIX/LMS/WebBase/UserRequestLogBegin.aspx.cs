/*
 * Starts a user request log entry for the page named in the CurrentPage request value. It skips
 * the entry when CurrentPage, UserName or UserType is missing, or when statistics are off or the
 * logic says the page needs no log. The entry is keyed by a GUID kept in ViewState, so postbacks
 * of the same page reuse one ID.
 */
using System;
using System.Web;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.WebBase
{
	public partial class UserRequestLogBegin : System.Web.UI.Page
	{
		private const string UserRequestLogKey="UserRequestLogKey";
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				// All three values are required. Without any one of them, the load returns and
				// nothing is logged.
				if (string.IsNullOrEmpty ( RequestUrl)||string.IsNullOrEmpty(Request["UserName"])||string.IsNullOrEmpty(Request["UserType"]))
				{
					return;
				}

				if (RequestNeedLog)
				{
					// The user name is URL-decoded here, while the page, user type and client
					// address are passed as received.
					LmsUserRequestLogLogic.LoadPage(RequestPageID,
					      Server.UrlDecode(Request["UserName"]),
							RequestUrl,
							Request["UserType"],
							Request.UserHostAddress,null);
				}
			}
		}

		#region property
		/// <summary>
		/// 页面的唯一ID，也是internetexplorer_server对应的request的唯一ID
		/// </summary>
		protected Guid RequestPageID
		{
			get
			{
				// A GUID is created on the first read and stored at once, so later reads in this
				// request and later postbacks return the same ID.
				object requestPageID = ViewState[UserRequestLogKey];
				if (requestPageID == null)
				{
					Guid newGuid = Guid.NewGuid();
					ViewState[UserRequestLogKey] = newGuid;
					return newGuid;
				}
				return (Guid)requestPageID;
			}
			set { ViewState[UserRequestLogKey] = value;}
		}
		protected bool RequestNeedLog
		{
			// The setting is checked first, so when statistics are off the logic check is never
			// called.
			get { return WebUtility.UserStatEnabled&& LmsUserRequestLogLogic.RequestNeedLog(RequestUrl); }
		}

		private string RequestUrl
		{
            get { return Request["CurrentPage"];}
		}
		#endregion
	}
}
