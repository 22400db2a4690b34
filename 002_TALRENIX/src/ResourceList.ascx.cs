/*
 * Paged grid of exchange resources filtered by a ResourceParmBase held in view state, with row
 * commands to stop, start or delete a resource. OnInit gives PageSet1 the grid and QueryData;
 * QueryData reads Params at call time and asks Ex_e_ResourceLogic for one page. Assigning Params
 * also calls PageSet1.QueryChange, and every row command ends by rebinding so the grid shows the
 * state just written.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessEntities.ExResource;
using TALRENIX.LMS.BusinessLogic.ExResource;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;
using System.Web.Caching;

public class Admin_ExResource_Controls_ResourceList : System.Web.UI.UserControl
{
    protected string TotalRowCount;
    protected CustomGridView gw_Resource;
    protected Label lblRowNum;
    protected HyperLink hlUpdate;
    protected LinkButton btnState;
    protected LinkButton btnDelete;
    protected Ascx_PageSet PageSet1;

    public ResourceParmBase Params
    {
        get
        {
            if (this.ViewState["Params"] == null)
            {
                // A fresh ResourceParmBase is stored on first read so the getter never returns
                // null; anything placed in view state has to be serializable.
                this.ViewState["Params"] = new ResourceParmBase();
            }
            return (ResourceParmBase)this.ViewState["Params"];
        }
        // QueryChange is called only after the new filter is stored in view state.
        set { this.ViewState["Params"] = value; this.PageSet1.QueryChange(); }
    }

    public string Filter
    {
        get
        {
            if (this.ViewState["Filter"] == null)
            {
                this.ViewState["Filter"] = string.Empty;
            }
            return (string)this.ViewState["Filter"];
        }
        set
        {
            this.ViewState["Filter"] = value;
        }
    }

    /// <summary>
    /// 页面初始化
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        PageSet1.pageInit(gw_Resource, new DataSourceDelegate(QueryData));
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
        // Pages are 1-based: page 4 with 10 rows per page gives startRow 30.
        int startRow = (pageIndex - 1) * pageSize;

        Ex_e_ResourceLogic allLogic = new Ex_e_ResourceLogic();
        DataTable dataTable = allLogic.GetPagedList(startRow, pageSize, "", Params, out total);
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

    /// <summary>
    /// Has no body; deleting is done in gw_Resource_RowCommand under the command name delete.
    /// </summary>
    protected void gw_Resource_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
    }
    protected void gw_Resource_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int tmpIndex = 0;
        Ex_e_ResourceLogic tmpLogic = new Ex_e_ResourceLogic();

        switch (e.CommandName)
        {
            // Each command name maps to a state number passed to UpdateState with the row's
            // resource ID: stop 0, start 1, delete 2.
            case "stop":
                tmpIndex = Convert.ToInt32(e.CommandArgument);
                tmpLogic.UpdateState(tmpIndex, 0);
                break;
            case "start":
                tmpIndex = Convert.ToInt32(e.CommandArgument);
                tmpLogic.UpdateState(tmpIndex, 1);
                break;
            case "delete":
                tmpIndex = Convert.ToInt32(e.CommandArgument);
                // For delete, a result of 0 shows the message that students have already exchanged
                // this resource; the grid is rebound either way.
                if (tmpLogic.UpdateState(tmpIndex, 2)==0)
                {
                    JsUtility.MessageBox("已经有学生兑换了该资源，不能删除！", this.Page);
                }
                
                break;
        }
        // Runs after every command, including names not matched above.
        PageSet1.dataBind();
    }
}
