using System;
using System.Web.UI;
public partial class StudentCenter_E_Learning_Hub_index : System.Web.UI.Page
{
    #region 初始加载
    /// <summary>
    /// 初始加载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    #endregion
}
