/*
 * Lists evaluation plates in a paged grid filtered by object type, status and name, and lets an
 * administrator open a plate for editing or delete it. The three filters live in view state so
 * they survive postbacks; a host page sets them and then calls Refresh. In OnInit the pager
 * PageSet1 is handed gw_Plate together with QueryData, and later rebinds go through QueryData,
 * which reads the current filters and asks Evaluation_e_PlateLogic for one page. Row commands from
 * the grid arrive in gw_Plate_RowCommand, which either redirects to the edit page or removes the
 * plate and rebinds.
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

using TALRENIX.LMS.BusinessLogic.Evaluation;
using TALRENIX.LMS.BusinessEntities.Evaluation;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;
using System.Web.Caching;

/// <summary>
/// 类型名：Admin_Evaluation_Controls_PlateList
/// 完成日期：2012年7月25日
/// 功能说明:评价模版列表
/// </summary>
public class Admin_Evaluation_Controls_PlateList : System.Web.UI.UserControl
{
    protected string TotalRowCount;
    protected CustomGridView gw_Plate;
    protected Label lblRowNum;
    protected HyperLink hlDistribute;
    protected LinkButton btnEdit;
    protected LinkButton btnDelete;
    protected Ascx_PageSet PageSet1;

    /// <summary>
    /// 对象类型
    /// </summary>
    public string ObjType
    {
        get
        {
            // Seeds view state with an empty string on first read, so the getter never returns
            // null and later reads take the stored value.
            if (this.ViewState["ObjType"] == null)
            {
                this.ViewState["ObjType"] = "";
            }
            return (string)this.ViewState["ObjType"];
        }
        set { this.ViewState["ObjType"] = value; }
    }
    /// <summary>
    /// 评价模版状态
    /// </summary>
    public int Status
    {
        get
        {
            // Defaults to -1 when no caller has set a status; the value is passed unchanged to
            // GetPagedListByCond.
            if (this.ViewState["Status"] == null)
            {
                this.ViewState["Status"] = -1;
            }
            return (int)this.ViewState["Status"];
        }
        set { this.ViewState["Status"] = value; }
    }
    /// <summary>
    /// 评价模版名称
    /// </summary>
    public string PlateName
    {
        get
        {
            if (this.ViewState["PlateName"] == null)
            {
                this.ViewState["PlateName"] = "";
            }
            return (string)this.ViewState["PlateName"];
        }
        set { this.ViewState["PlateName"] = value; }
    }

    /// <summary>
    /// 页面初始化
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Runs in OnInit so the pager already holds its grid and data callback before any postback
        // event of the host page calls Refresh.
        PageSet1.pageInit(gw_Plate, new DataSourceDelegate(QueryData));
    }
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
    }
    ///<summary>
    /// 绑定表格数据
    /// </summary>
    /// <param name="pageIndex">当前页</param>
    /// <param name="pageSize">每页显示记录数</param>
    /// <param name="total">总计录数</param>
    /// <returns>分页数据</returns>
    private IList QueryData(int pageIndex, int pageSize, out int total)
    {
        // pageIndex is 1-based: page 3 with 20 rows per page gives startRow (3 - 1) * 20 = 40.
        int startRow = (pageIndex - 1) * pageSize;

        TALRENIX.LMS.BusinessLogic.Evaluation.Evaluation_e_PlateLogic allLogic = new Evaluation_e_PlateLogic();
        // The filters are read from view state at call time, so values set just before Refresh are
        // the ones queried; total is filled by the logic layer and handed back to the pager.
        DataTable dataTable = allLogic.GetPagedListByCond(startRow, pageSize, "", ObjType, Status,PlateName, out total);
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
    /// Has no body; deleting is done in gw_Plate_RowCommand under the command name delete.
    /// </summary>
    protected void gw_Plate_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
    }
    protected void gw_Plate_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int tmpIndex = 0;
        Evaluation_e_PlateLogic tmpLogic = new Evaluation_e_PlateLogic();

        switch (e.CommandName)
        {
            case "edit":
                // CommandArgument carries the plate ID of the clicked row; a non-numeric value
                // makes Convert.ToInt32 throw.
                tmpIndex = Convert.ToInt32(e.CommandArgument);
                Response.Redirect("../edit/PlateInfo.aspx?PlateID=" + tmpIndex.ToString());
                break;
            case "delete":
                tmpIndex = Convert.ToInt32(e.CommandArgument);
                // Only a result of 1 counts as removed; any other result shows the message that
                // students have already submitted an evaluation for this plate.
                int rst = tmpLogic.Remove(tmpIndex);
                if (rst == 1)
                {
                    // Rebinds before showing the message so the removed plate is gone from the
                    // grid in the same response.
                    this.Refresh();
                    JsUtility.MessageBox("删除成功！",this.Page);
                }
                else
                {
                    JsUtility.MessageBox("已经有学生提交了评价，不能删除！",this.Page);
                }

                break;
        }

    }
}
