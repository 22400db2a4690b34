/*
 * Creates or edits an operation type in a popup window. An OperationType query value selects
 * update mode (Mode 0) and loads that record. Otherwise a FunctionTypeID value selects insert mode
 * (Mode 1), and after the insert the new operation is also linked to that function type. All three
 * values live in view state so btnsave_Click sees the mode chosen on the first request, and the
 * window closes itself after saving.
 */
using System;
using System.Data;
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


public partial class Admin_Log_OperationTypeEdit : System.Web.UI.Page
{
    LmsOperationTypeDataAccess lmsOperationTypeDal = new LmsOperationTypeDataAccess();
    public int FunctionTypeID
    {
        get
        {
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
    public int OperationType
    {
        get
        {
            if (ViewState["OperationType"] == null)
            {
                ViewState["OperationType"] = 0;
            }
            return (int)ViewState["OperationType"];
        }
        set
        {
            ViewState["OperationType"] = value;
        }
    }
    /// <summary>
    /// 0 means update an existing operation and 1 means insert; 0 is also the default.
    /// </summary>
    public int Mode
    {
        get
        {
            if (ViewState["Mode"] == null)
            {
                ViewState["Mode"] = 0;
            }
            return (int)ViewState["Mode"];
        }
        set
        {
            ViewState["Mode"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // OperationType takes priority when both query values are present. With neither
            // present, Mode stays 0 and the page looks up operation 0.
            if (Request.QueryString["OperationType"] != null)
            {
                OperationType = Convert.ToInt32(Request.QueryString["OperationType"]);
                Mode = 0;
            }
            else if (Request.QueryString["FunctionTypeID"] != null)
            {
                FunctionTypeID = Convert.ToInt32(Request.QueryString["FunctionTypeID"]);
                Mode = 1;
            }
            if (Mode == 0)
            {
                this.btnsave.Text = "修改";
                // Rows[0] assumes the lookup found a record.
                DataTable dt = lmsOperationTypeDal.OperationTypeGetByPK(OperationType);
                this.tboperationtype.Text = dt.Rows[0]["OperationType"].ToString();
                this.tboperationtypename.Text = dt.Rows[0]["OperationTypeName"].ToString();
                this.tbcomment.Text = dt.Rows[0]["Comment"].ToString();
                // The key is locked in update mode; only the name and comment are written back.
                this.tboperationtype.Enabled = false;
            }
            else
            {
                this.btnsave.Text = "增加";
            }
        }
    }
    protected void btnsave_Click(object sender, EventArgs e)
    {
        if (Mode == 0)
        {
            lmsOperationTypeDal.OperationTypeUpdate(OperationType, this.tboperationtypename.Text.Trim(), this.tbcomment.Text.Trim());
        }
        else
        {
            // The typed operation code must parse as an integer, otherwise Convert.ToInt32 throws
            // before anything is saved. The same textbox is parsed again for the link call.
            lmsOperationTypeDal.OperationTypeInsert(Convert.ToInt32(this.tboperationtype.Text.Trim()), this.tboperationtypename.Text.Trim(), this.tbcomment.Text.Trim());
            // A link is made only when a function type was supplied; with FunctionTypeID 0 the
            // operation is created without a link.
            if (FunctionTypeID != 0)
            {
                lmsOperationTypeDal.FuncOperInsert(FunctionTypeID, Convert.ToInt32(this.tboperationtype.Text.Trim()));
            }
        }

        Response.Write("<script language='javascript'>window.opener=null;window.open('','_self');window.close();</script>");
    }
}
