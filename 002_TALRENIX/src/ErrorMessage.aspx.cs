/*
 * Shows an error page on first load. With ErrShowType=datagrid it takes the message and an
 * optional error table from the session and binds the table to the grid. Otherwise it shows the
 * ERROR_MESSAGE request value HTML-encoded, or an empty label when that value is missing.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Course;
using Open.Security.Provider;

public partial class StudentCenter_GraduateManage_ErrorMessage : System.Web.UI.Page
{


    /// <summary>
    /// Sort direction kept in view state across postbacks; when nothing is stored it returns "
    /// ASC", leading space included.
    /// </summary>
    private string TableSortDirection
    {
        get
        {
            if (ViewState["TableSortDirection"] != null)
            {
                return ViewState["TableSortDirection"].ToString();
            }
            return " ASC";
        }
        set
        {
            ViewState["TableSortDirection"] = value;
        }
    }

    /// <summary>
    /// The getter has no default, so ErrorType must already be stored in the page's view state
    /// before it is read.
    /// </summary>
    private string ErrorType
    {
        get
        {
            return ViewState["ErrorType"].ToString();
        }
        set
        {
            ViewState["ErrorType"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            string type = "";
            if (Request.Params["ErrShowType"] != null)
                type = Request.Params["ErrShowType"].ToString();
            if (type == "datagrid")
            {
                DataTable dtBind = WebSession.ErrorTable;

                this.lblErrorInfo.Text = WebSession.ErrorMessage.ToString();
              

                // The session may hold no table; the grid is then left unbound while the message
                // is still shown.
                if (dtBind != null)
                {
                    this.dgError.DataSource = dtBind;
                    this.dgError.DataBind();
                }

            }
            else
            {
                string err_msg = "";
                if (!string.IsNullOrEmpty(Request.Params["ERROR_MESSAGE"]))
                    err_msg = Request.Params["ERROR_MESSAGE"].ToString();

                this.lblErrorInfo.Text = HttpUtility.HtmlEncode(err_msg);
            }
        }
    }
}
