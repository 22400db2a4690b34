/*
 * Lists the operation types of the function type chosen in a drop-down, paged through PageSet1 and
 * QueryData, and removes an operation's link with FuncOperDelete. The add link is rebuilt on every
 * load to pass the current function type to OperationTypeEdit.aspx, which inserts the new
 * operation and links it to that function.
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


public partial class Admin_Log_ViewOperationType : System.Web.UI.Page
{
    LmsFunctionTypeDataAccess lmsFunctionTypeDal = new LmsFunctionTypeDataAccess();
    LmsOperationTypeDataAccess lmsOperationTypeDal = new LmsOperationTypeDataAccess();
    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(gvw_Message, new DataSourceDelegate(QueryData));
        if (!IsPostBack)
        {
            // Binding must come before QueryChange because QueryData reads the list's selected
            // value; an empty list would leave nothing for Convert.ToInt32 to parse.
            BindFunction();
            PageSet1.QueryChange();
        }
        // Set on each load, postbacks included, so the link follows the current selection after a
        // search.
        this.lkAdd.NavigateUrl = string.Format("~/Admin/Log/OperationTypeEdit.aspx?FunctionTypeID={0}", ddlFunctionType.SelectedValue);
    }
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        DataTable dtMessage = lmsOperationTypeDal.OperationTypeGet(Convert.ToInt32(ddlFunctionType.SelectedValue));

        totalRecords = dtMessage.Rows.Count;

        PageDataSourceProvider provider = new PageDataSourceProvider(dtMessage, pageIndex, pageSize);
        return provider.PageDataSource;
    }
    private void BindFunction()
    {
        ddlFunctionType.DataSource = lmsFunctionTypeDal.FunctionTypeGet();
        ddlFunctionType.DataTextField = "FunctionTypeName";
        ddlFunctionType.DataValueField = "FunctionTypeID";
        ddlFunctionType.DataBind();
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        LinkButton DeleteButton = (LinkButton)sender;
        // CommandArgument holds the integer key passed to FuncOperDelete, and the grid is
        // re-queried afterwards.
        lmsOperationTypeDal.FuncOperDelete(Convert.ToInt32(DeleteButton.CommandArgument));
        PageSet1.QueryChange();
    }
    /// <summary>
    /// Runs QueryData again with the drop-down's current selection.
    /// </summary>
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }
}
