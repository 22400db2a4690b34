/*
 * Page whose only member, Url, returns the raw "url" query-string value. It throws
 * NullReferenceException when that parameter is absent, and Page_Load does nothing.
 */
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.WebBase;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class CourseWare_playcsf : System.Web.UI.Page
{
	protected string Url
	{
		get
		{
			return Request.QueryString["url"].ToString();
		}
	}
	protected void Page_Load(object sender, EventArgs e)
	{
	}
}
