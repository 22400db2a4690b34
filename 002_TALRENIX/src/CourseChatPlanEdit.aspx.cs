/*
 * Opens the shared chat-plan editor in edit mode for the plan whose ChatPlanID is in the query
 * string, with the logged-in teacher's login name as the operator.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.Chat;


public partial class TeacherCenter_Chat_Manage_CourseChatPlanEdit : BasePage
{
    /// <summary>
	/// 获取当前页自定义参数列表
	/// </summary>
	/// <remarks>
	/// 重载时不一定要调用基类同名属性
	/// </remarks>
	protected override RequestParameter[] PageRequestArgs
	{
		get
		{
			RequestParameter[] _args = new RequestParameter[1];
			_args[0] = RequestParameter.CreateDefaultRequestParameter("ChatPlanID", Request.QueryString["ChatPlanID"]);
			return _args;
		}
  }
  protected void Page_Load(object sender, EventArgs e)
  {
      // A missing ChatPlanID converts to 0, and non-numeric text throws a FormatException. Unlike
      // the add page, no next-page URL is set.
      CourseChatPlanEdit1.ChatPlanID = Convert.ToInt32(Request.QueryString["ChatPlanID"]);
      CourseChatPlanEdit1.Operate = "edit";
      CourseChatPlanEdit1.Operator = WebSession.Teacher.LoginName;
      CourseChatPlanEdit1.CloseView = true;
  }
}
