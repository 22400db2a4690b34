/*
 * Ends the request log entry whose GUID comes in RequestPageID. On first loads, new Guid throws
 * when the value is missing or malformed.
 */
using System;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.WebBase
{
	public partial class UserRequestLogEnd : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			if(!IsPostBack)
			{
				Guid RequestPageID=new Guid(Request["RequestPageID"]);
				LmsUserRequestLogLogic.QuitPage(RequestPageID);
			}
		}
	}
}
