/*
 * Paged grid of exchange records for the resource in ResourceID. OnInit hands
 * gw_ResExchangeHistory and QueryData to PageSet1; rebinds go through QueryData, which asks
 * Ex_r_ResourceExchangeLogic for one page of rows for that resource. Host pages set ResourceID and
 * then call Refresh.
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

using TALRENIX.LMS.BusinessEntities.ExResource;
using TALRENIX.LMS.BusinessLogic.ExResource;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;
using System.Web.Caching;

public class Admin_ExResource_Controls_ResExchangeList : System.Web.UI.UserControl
{
    protected string TotalRowCount;
    protected CustomGridView gw_ResExchangeHistory;
    protected Label lblRowNum;
    protected Ascx_PageSet PageSet1;

    public int ResourceID
    {
        get
        {
            if (this.ViewState["ResourceID"] == null)
            {
                // Defaults to 0 until a host sets it; the value is kept in view state across
                // postbacks.
                this.ViewState["ResourceID"] = 0;
            }
            return (int)this.ViewState["ResourceID"];
        }
        set { this.ViewState["ResourceID"] = value; }
    }

    /// <summary>
    /// 页面初始化
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        PageSet1.pageInit(gw_ResExchangeHistory, new DataSourceDelegate(QueryData));
    }
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
    }
    /// <summary>
    /// 绑定表格数据
    /// </summary>
    /// <param name="pageIndex">当前页</param>
    /// <param name="pageSize">每页显示记录数</param>
    /// <param name="total">总计录数</param>
    /// <returns>分页数据</returns>
    private IList QueryData(int pageIndex, int pageSize, out int total)
    {
        // Pages are 1-based: page 2 with 15 rows per page starts at row 15.
        int startRow = (pageIndex - 1) * pageSize;
        Ex_r_ResourceExchangeLogic allLogic = new Ex_r_ResourceExchangeLogic();
        // total is filled by GetByResourceID and returned to the pager through the out parameter.
        DataTable dataTable = allLogic.GetByResourceID(startRow, pageSize, "", this.ResourceID, out total);
        PageDataSourceProvider ds = new PageDataSourceProvider(dataTable, pageIndex, pageSize);
        return ds.PageDataSource;
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    public void Refresh()
    {
        PageSet1.dataBind();
    }
}
