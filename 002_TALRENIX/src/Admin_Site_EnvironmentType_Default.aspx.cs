/*
 * Opens the environment type list page by binding its user control in List mode on every request,
 * postbacks included, with a bare object as the domain model.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
public partial class Admin_Site_EnvironmentType_Default : TALRENIX.LMS.WebBase.BasePage
{
    /// <summary>
    /// 事件处理函数：页面加载
    /// </summary>
    /// <param name="sender">源对象</param>
    /// <param name="e">传入事件参数</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        UserControl1.BindFromData(new object(), ViewMode.List);
    }

}
