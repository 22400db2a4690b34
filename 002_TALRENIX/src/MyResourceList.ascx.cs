/*
 * Shows a paged grid of the student's exchanged resources, filtered by resource type and name. The
 * page sets StudentCode, ResTypeCode, ResourceName and SortExpression, which are kept in ViewState
 * so they persist across postbacks. It then calls Refresh, which asks PageSet1 to rebind. PageSet1
 * was given the grid and QueryData in OnInit, and QueryData passes all four properties to
 * GetByStudent for one page of rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessLogic.ExResource;
using TALRENIX.LMS.WebBase;
using System.Collections.Generic;


public partial class StudentCenter_Behavior_Mall_Controls_MyResourceList : System.Web.UI.UserControl
{
    #region 视图属性
    /// <summary>
    /// Each property getter stores an empty string when nothing has been set, so its cast never
    /// sees null and unset filters go through as "".
    /// </summary>
    public string StudentCode
    {
        get
        {
            if (ViewState["StudentCode"] == null)
            {
                ViewState["StudentCode"] = string.Empty;
            }
            return (string)ViewState["StudentCode"];
        }
        set
        {
            ViewState["StudentCode"] = value;
        }
    }

    public string ResTypeCode
    {
        get
        {
            if (ViewState["ResTypeCode"] == null)
            {
                ViewState["ResTypeCode"] = string.Empty;
            }
            return (string)ViewState["ResTypeCode"];
        }
        set
        {
            ViewState["ResTypeCode"] = value;
        }
    }

    public string ResourceName
    {
        get
        {
            if (ViewState["ResourceName"] == null)
            {
                ViewState["ResourceName"] = string.Empty;
            }
            return (string)ViewState["ResourceName"];
        }
        set
        {
            ViewState["ResourceName"] = value;
        }
    }

    public string SortExpression
    {
        get
        {
            if (ViewState["SortExpression"] == null)
            {
                ViewState["SortExpression"] = string.Empty;
            }
            return (string)ViewState["SortExpression"];
        }
        set
        {
            ViewState["SortExpression"] = value;
        }
    }
    #endregion
    #region 事件定义
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Wired in OnInit so the pager is ready before postback events, such as page changes,
        // reach it.
        this.PageSet1.pageInit(this.gv_ExchangedResource, QueryData);
    }
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
    }
    #endregion

    private IList QueryData(int pageIndex, int pageSize, out int total)
    {
        // This is a zero-based row offset: page 2 with size 15 gives (2 - 1) * 15 = 15.
        int index = (pageIndex - 1) * pageSize;
        Ex_r_ResourceExchangeLogic logic = new Ex_r_ResourceExchangeLogic();
        // Both filter values go through as they are, including empty strings. total comes back
        // through the out parameter.
        DataTable data = logic.GetByStudent(index, pageSize, SortExpression, StudentCode, 1, ResTypeCode, ResourceName, out total);
        // Wraps the rows with the page index and size into the list the pager binds.
        PageDataSourceProvider scoure = new PageDataSourceProvider(data, pageIndex, pageSize);
        return scoure.PageDataSource;
    }

    public void Refresh()
    {        
        PageSet1.dataBind();
    }
}
