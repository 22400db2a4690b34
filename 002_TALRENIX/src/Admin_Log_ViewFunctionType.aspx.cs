/*
 * Shows every function type in an unpaged grid. After each delete or refresh click it binds again
 * from FunctionTypeGet, so the grid shows the stored list as it is after the change.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.DataAccess.SQLServer.User;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.DataAccess.SQLServer.Logging;


public partial class Admin_Log_ViewFunctionType : System.Web.UI.Page
{
    LmsFunctionTypeDataAccess lmsFunctionTypeDal = new LmsFunctionTypeDataAccess();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            GridView1.DataSource = lmsFunctionTypeDal.FunctionTypeGet();
            GridView1.DataBind();
        }
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        LinkButton DeleteButton = (LinkButton)sender;
        // CommandArgument carries the function type ID; text that is not an integer makes Convert
        // throw.
        lmsFunctionTypeDal.FunctionTypeDelete(Convert.ToInt32(DeleteButton.CommandArgument));
        GridView1.DataSource = lmsFunctionTypeDal.FunctionTypeGet();
        GridView1.DataBind();
    }
    /// <summary>
    /// Re-reads the full list without making any other change.
    /// </summary>
    protected void btnRefresh_Click(object sender, EventArgs e)
    {
        GridView1.DataSource = lmsFunctionTypeDal.FunctionTypeGet();
        GridView1.DataBind();
    }
}
