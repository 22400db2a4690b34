/*
 * Searches the business log by time range, user name, function type and operation type, and shows
 * the results in a grid paged by PageSet1. The function list is bound once, and its selection
 * decides which operation types fill the second list; value 0 in either list is the "全部" entry.
 * Every search goes through QueryData, which reads DatetimeScope1's begin and end text and passes
 * all the filters to LogHelper.BusinessLogGet.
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
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.DataAccess.SQLServer.User;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.DataAccess.SQLServer.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;


public partial class Admin_Log_ViewBusinessLog : System.Web.UI.Page
{
    LmsFunctionTypeDataAccess lmsFunctionTypeDal = new LmsFunctionTypeDataAccess();
    LmsOperationTypeDataAccess lmsOperationTypeDal = new LmsOperationTypeDataAccess();
    /// <summary>
    /// The paging delegate is registered on every request, before anything else runs.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        PageSet1.pageInit(gvw_Message, new DataSourceDelegate(QueryData));
        if (!IsPostBack)
        {
            base.OnLoad(e);
            BindFunction();
            // Runs after BindFunction, so the function list's selected value at this point decides
            // whether the operation list loads real operations or only the all entry.
            BindOperation(Convert.ToInt32(this.ddlFunctionTypeList.SelectedValue));
        }
    }
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        // Convert.ToDateTime parses the textbox text with the current culture; text that cannot be
        // parsed throws here.
        DateTime begin = Convert.ToDateTime(this.DatetimeScope1.BeginDateTime);
        DateTime end = Convert.ToDateTime(this.DatetimeScope1.EndDateTime);
        // All matching rows are fetched, and then PageDataSourceProvider cuts out the requested
        // page.
        DataTable dtMessage = LogHelper.BusinessLogGet(begin, end, this.tbusername.Text.Trim(), Convert.ToInt32(ddlFunctionTypeList.SelectedValue), Convert.ToInt32(ddlOperationTypeList.SelectedValue));

        totalRecords = dtMessage.Rows.Count;

        PageDataSourceProvider provider = new PageDataSourceProvider(dtMessage, pageIndex, pageSize);
        return provider.PageDataSource;
    }
    private void BindFunction()
    {
        ddlFunctionTypeList.DataSource = lmsFunctionTypeDal.FunctionTypeGet();
        ddlFunctionTypeList.DataTextField = "FunctionTypeName";
        ddlFunctionTypeList.DataValueField = "FunctionTypeID";
        ddlFunctionTypeList.DataBind();
        ddlFunctionTypeList.Items.Insert(0, new ListItem("全部", "0"));
    }
    private void BindOperation(int selectedvalue)
    {
        // 0 is the all entry, so no query is made and the list holds only that entry.
        if (selectedvalue == 0)
        {
            ddlOperationTypeList.Items.Clear();
            ddlOperationTypeList.Items.Insert(0, new ListItem("全部", "0"));
        }
        else
        {
            // DataBind replaces the items from the previous function, and the all entry is then
            // inserted at the top.
            ddlOperationTypeList.DataSource = lmsOperationTypeDal.OperationTypeGet(selectedvalue);
            ddlOperationTypeList.DataTextField = "OperationTypeName";
            ddlOperationTypeList.DataValueField = "OperationType";
            ddlOperationTypeList.DataBind();
            ddlOperationTypeList.Items.Insert(0, new ListItem("全部", "0"));
        }
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }
    /// <summary>
    /// The first query runs in PreRender rather than in OnLoad. A page's load runs before its child
    /// controls load, so only by this point has DatetimeScope1 filled its textboxes with their
    /// starting dates, which QueryData parses.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        if (!IsPostBack)
        {
            PageSet1.QueryChange();
        }
    }
    /// <summary>
    /// Rebuilds the operation choices for the newly chosen function. The log grid is not queried
    /// again until a search.
    /// </summary>
    protected void ddlFunctionTypeList_SelectedIndexChanged(object sender, EventArgs e)
    {

        BindOperation(Convert.ToInt32(ddlFunctionTypeList.SelectedValue));
    }
}
