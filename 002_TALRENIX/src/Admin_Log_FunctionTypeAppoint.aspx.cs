/*
 * Lets an administrator link operation types to one function type. The grid lists, page by page,
 * the operations returned by NoRelatedFunctionList. The OperationType keys of the checked rows are
 * sent as a comma-separated string to FunctionTypeAppoint, for the FunctionTypeID read from the
 * query string. PageSet1 pages the grid through the QueryData delegate, which must be registered
 * on every request before QueryChange reloads it. The ID is kept in view state so it is still
 * there on the relate button's postback.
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
using TALRENIX.LMS.BusinessEntities.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.Logging;
using TALRENIX.LMS.BusinessLogic;

public partial class Admin_Log_FunctionTypeAppoint : System.Web.UI.Page
{
    /// <summary>
    /// A single data-access instance per request, used by the relate click handler.
    /// </summary>
    LmsFunctionTypeDataAccess lmsFunctionTypeDal = new LmsFunctionTypeDataAccess();

    public int FunctionTypeID
    {
        get
        {
            // Defaults to 0 when never set, so an absent query value reads as 0.
            if (ViewState["FunctionTypeID"] == null)
            {
                ViewState["FunctionTypeID"] = 0;
            }
            return (int)ViewState["FunctionTypeID"];
        }
        set
        {
            ViewState["FunctionTypeID"] = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registered on every request, postbacks included, so paging events can call QueryData.
        PageSet1.pageInit(gvw_Message, new DataSourceDelegate(QueryData));

        if (!IsPostBack)
        {
            PageSet1.QueryChange();
            if (Request.QueryString["FunctionTypeID"] == null)
            {
                FunctionTypeID = 0;
            }
            else
            {
                try
                {
                    // Non-numeric text makes Convert throw. The catch shows an alert and closes
                    // the window, and FunctionTypeID stays at 0.
                    FunctionTypeID = Convert.ToInt32(Request.QueryString["FunctionTypeID"]);
                }
                catch
                {
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('出现错误！');window.close(); </script>");
                }
            }
        }
    }
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        LmsFunctionTypeDataAccess functionTypeDal = new LmsFunctionTypeDataAccess();
        // The full list is loaded on each query and then sliced, so totalRecords is the count of
        // all rows, not of one page.
        DataTable dtMessage = functionTypeDal.NoRelatedFunctionList();

        totalRecords = dtMessage.Rows.Count;

        // The provider receives the whole table with pageIndex and pageSize and returns only the
        // requested page.
        PageDataSourceProvider provider = new PageDataSourceProvider(dtMessage, pageIndex, pageSize);
        return provider.PageDataSource;
    }
    /// <summary>
    /// Only rows on the grid's current page are visited, so checks made on other pages are not
    /// included. Example: checking rows with OperationType 5 and 9 builds "5,9," and the trailing
    /// comma is trimmed to "5,9". With nothing checked, the result is an empty string.
    /// </summary>
    private string GetCheckedMesssage()
    {
        string selectedPresendID = string.Empty;
        foreach (GridViewRow gvrow in this.gvw_Message.Rows)
        {
            CheckBox chkselect = (CheckBox)gvrow.FindControl("chk_select");
            if (chkselect.Checked == true)
            {
                selectedPresendID += this.gvw_Message.DataKeys[gvrow.RowIndex].Values["OperationType"].ToString() + ",";
            }
        }
        if (selectedPresendID.EndsWith(","))
        {
            selectedPresendID = selectedPresendID.Substring(0, selectedPresendID.Length - 1);
        }
        return selectedPresendID;
    }
    protected void btnRelate_Click(object sender, EventArgs e)
    {
        string selectedOperationType = GetCheckedMesssage();
        if (string.IsNullOrEmpty(selectedOperationType))
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请选择要进行关联的操作！');</script>");
        }
        else
        {
            lmsFunctionTypeDal.FunctionTypeAppoint(FunctionTypeID, selectedOperationType);

            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage2", "<script languge='javascript'>alert('操作成功！');</script>");

            // Re-queries so that the operations just linked drop out of the list.
            PageSet1.QueryChange();
        }

    }

}
