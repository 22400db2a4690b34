/*
 * Lists personalization paths in a grid for administrators. Loading throws when the current admin
 * has exactly one environment, and shows a warning box when the current environment has ID 0,
 * where settings apply to all environments. The grid is bound only on first load from
 * PathLogic.GetPathList(1), keyed by PathID, and each data row's fourth cell has its numeric
 * status replaced by a text label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessLogic.Personalization;
using TALRENIX.LMS.WebBase;


public partial class Admin_Site_Personalization_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (TALRENIX.LMS.WebBase.Context.AdminContext.CurrentUserContext.Environments.Length == 1)
        {
            throw new Exception("请先完成角色环境分配后进行此项操作！");
        }

        if (TALRENIX.LMS.WebBase.Context.AdminContext.CurrentUserContext.CurrentEnvironment.ID == 0)
        {
            JsUtility.MessageBox("注意：您当前的环境为“全部”！在此基础上进行个性化设置将会把所有环境的个性化设置为统一样式！如果有单独的环境设置，此操作将会覆盖之前设置！", this.Page);
        }

        if (!IsPostBack)
        {
            gvPathsBander();
        }
    }

    #region GridView
    private void gvPathsBander()
    {
        PathLogic pathLogic = new PathLogic();
        gv_Paths.DataSource = pathLogic.GetPathList(1);
        gv_Paths.DataKeyNames = new string[] { "PathID" };
        gv_Paths.DataBind();
    }
    #endregion

    protected void gv_Paths_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Cells[3] is taken to hold the status code -1, 0 or 1 as text.
            switch (e.Row.Cells[3].Text)
            {
                case "-1":
                    e.Row.Cells[3].Text = "删除";
                    break;
                case "0":
                    e.Row.Cells[3].Text = "未启用";
                    break;
                case "1":
                    e.Row.Cells[3].Text = "启用";
                    break;
                // Any other status throws, which stops the page from rendering.
                default: throw new ArgumentException("Cells[3]的值超出了参数范围");
            }
        }
    }
}
