/*
 * List page for point items. PageSet1 is bound to the grid with Display as its data callback and
 * runs a first query on the first load. Display loads every item and lets PageDataSourceProvider
 * cut out the requested page. The grid's "del" command removes one item by its integer ID and then
 * rebinds the grid.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Mall;
using TALRENIX.LMS.BusinessLogic.Mall;

public partial class Admin_MallManage_Mall_e_PointItem : System.Web.UI.Page
{
    private Mall_e_PointItem pointItem = new Mall_e_PointItem();
    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(gvPointItem, Display);
        if (!IsPostBack)
        {
            PageSet1.QueryChange();
        }
    }
    private IList Display(int pageIndex, int pageSize, out int totalRecords)
    {
        Mall_e_PointItemLogic pointItemLogic = new Mall_e_PointItemLogic();
        // All rows are fetched on each call and paged in memory, so totalRecords is the full row
        // count.
        DataTable dtPoints = pointItemLogic.GetAllPointItem();
        totalRecords = dtPoints.Rows.Count;
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider pds2 = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(dtPoints, pageIndex, pageSize);
        return (pds2.PageDataSource);        
    }
    protected void gvPointItem_RowCommand(object sender, GridViewCommandEventArgs e)
    {

        Mall_e_PointItemLogic pointItemLogic = new Mall_e_PointItemLogic();
        if (e.CommandName == "del")
        {
            try
            {
                // Any exception from Remove is reported with the same fixed message, whatever its
                // cause.
                pointItemLogic.Remove(Convert.ToInt32(e.CommandArgument));
                JsUtility.MessageBoxAndClose("积分项目信息删除成功", this.Page);
            }
            catch
            {
                JsUtility.MessageBox("此积分项目在积分策略表中存在,不能删除！", this.Page);
            }
        }
        // Rebinds after every row command, including commands other than "del".
        PageSet1.dataBind();
    }
}
