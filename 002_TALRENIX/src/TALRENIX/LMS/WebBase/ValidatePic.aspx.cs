using System;

namespace TALRENIX.LMS.WebBase
{
	public partial class ValidatePic : System.Web.UI.Page
	{
		/// <summary>
		/// Runs SecurityUtility.CreateValidateGraphic with argument 5 on every request.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			SecurityUtility.CreateValidateGraphic(Page, 5);
		}
	}	
}
