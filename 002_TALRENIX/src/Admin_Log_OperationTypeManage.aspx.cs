/*
 * Lists, page by page, the operation types returned by NoRelatedFunctionGet and deletes one per
 * click through FunctionDelete, using the clicked row's CommandArgument as the integer key. After
 * a delete it shows an alert and has PageSet1 run QueryData again so the grid shows the change.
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

public partial class Admin_Log_OperationTypeManage : System.Web.UI.Page
{
    LmsOperationTypeDataAccess lmsOperationTypeDal = new LmsOperationTypeDataAccess();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registered on each request so paging postbacks can reach QueryData.
        PageSet1.pageInit(gvw_Message, new DataSourceDelegate(QueryData));
        if (!IsPostBack)
        {
            PageSet1.QueryChange();
        }
    }
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {    
        DataTable dtMessage = lmsOperationTypeDal.NoRelatedFunctionGet();

        totalRecords = dtMessage.Rows.Count;

        PageDataSourceProvider provider = new PageDataSourceProvider(dtMessage, pageIndex, pageSize);
        return provider.PageDataSource;
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // The sender is the row's LinkButton, and its CommandArgument must parse as an integer.
        LinkButton DeleteButton = (LinkButton)sender;
        lmsOperationTypeDal.FunctionDelete(Convert.ToInt32(DeleteButton.CommandArgument));
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('操作成功！');</script>");
        PageSet1.QueryChange();

    }
}
