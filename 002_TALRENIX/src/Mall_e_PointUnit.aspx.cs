/*
 * List page for point units, with the same pager flow as the point item list. PageSet1 gets the
 * grid and Display on every load and runs a first query on the first load. Display fetches every
 * unit and pages the table in memory. The "Del" command removes a unit by its string code, reports
 * any failure with one fixed message, and rebinds the grid.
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

public partial class Admin_MallManage_Mall_e_PointUnit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(gvPointUnit, Display);
        if (!IsPostBack)
        {
            PageSet1.QueryChange();
        }
    }
    private IList Display(int pageIndex, int pageSize, out int totalRecords)
    {
        Mall_e_PointUnitLogic pointUnitLogic = new Mall_e_PointUnitLogic();
        DataTable dtPoints = pointUnitLogic.GetAllPointUnit();
        // totalRecords is the row count of the whole table, because paging happens afterwards in
        // memory.
        totalRecords = dtPoints.Rows.Count;
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider pds2 = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(dtPoints, pageIndex, pageSize);
        return (pds2.PageDataSource);        
    }
    protected void gvPointUnit_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        Mall_e_PointUnitLogic pointUnitLogic = new Mall_e_PointUnitLogic();
        // The command name must match "Del" exactly, with that case. The argument is passed as
        // text because units are keyed by their code.
        if (e.CommandName == "Del")
        {
            try
            {
                pointUnitLogic.Remove(e.CommandArgument.ToString());
                JsUtility.MessageBoxAndClose("积分单位信息删除成功", this.Page);  
            }
            catch
            {
                JsUtility.MessageBox("此积分单位在积分策略表中存在,不能删除！", this.Page);
            }
        }
         // Rebinds the grid after every row command.
         PageSet1.dataBind();
    }
}
