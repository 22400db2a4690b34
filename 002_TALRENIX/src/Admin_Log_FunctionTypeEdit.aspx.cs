/*
 * Creates or edits a function type in a popup window. A non-zero FunctionTypeID from the query
 * string selects update; zero or an absent value selects insert. On the first request an existing
 * record's name and comment are loaded into the textboxes. The save button's caption is set on
 * every load, and after saving the window closes itself through written script.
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

public partial class Admin_Log_FunctionTypeEdit : System.Web.UI.Page
{
    LmsFunctionTypeDataAccess lmsFunctionTypeDal = new LmsFunctionTypeDataAccess();
    /// <summary>
    /// Kept in view state so the choice between insert and update is still known on the save
    /// postback.
    /// </summary>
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
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["FunctionTypeID"] == null)
            {
                FunctionTypeID = 0;
            }
            else
            {
                try
                {
                    FunctionTypeID = Convert.ToInt32(Request.QueryString["FunctionTypeID"]);
                }
                catch
                {
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('出现错误！');window.close(); </script>");
                }
                // Expects the lookup to return at least one row; Rows[0] throws when the ID has no
                // record.
                DataTable dt = lmsFunctionTypeDal.FunctionTypeGetByPK(FunctionTypeID);
                this.tbfunctiontypename.Text = dt.Rows[0]["FunctionTypeName"].ToString();
                this.tbcomment.Text = dt.Rows[0]["Comment"].ToString();
            }
        }
        // This runs on every request, so the caption and message are rebuilt on postbacks as well.
        if (FunctionTypeID == 0)
        {
            this.btnsave.Text = "增加";
        }
        else
        {
            this.btnsave.Text = "修改";
            this.lblmessage.Text = string.Format("您将要修改的功能分类ID为：{0}", FunctionTypeID.ToString());
        }
    }
    protected void btnsave_Click(object sender, EventArgs e)
    {
        if (FunctionTypeID == 0)
        {
            // Both paths trim the inputs; no length or empty-name check is made here.
            lmsFunctionTypeDal.FunctionTypeInsert(tbfunctiontypename.Text.Trim(), tbcomment.Text.Trim());
        }
        else
        {
            lmsFunctionTypeDal.FunctionTypeUpdate(FunctionTypeID, tbfunctiontypename.Text.Trim(), tbcomment.Text.Trim());
        }

        // The script is written straight into the response. Clearing opener and reopening the page
        // as _self lets window.close run on a window the script did not open.
        Response.Write("<script language='javascript'>window.opener=null;window.open('','_self');window.close();</script>");
    }
}
