/*
 * Shows an error page in one of two forms, chosen by the ErrShowType parameter. The value datagrid
 * binds a table and title stored earlier in session, and anything else shows the ERROR_MESSAGE
 * parameter as text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_Tip : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string errShowType = "";
            if (Request.Params["ErrShowType"] != null)
                errShowType = Request.Params["ErrShowType"].ToString();
            if (errShowType == "datagrid")
            {
                DataTable dtData = (DataTable)Session["Cache:ErrorData:"];
                this.lblErrorInfo.Text = Session["Cache:ErrorTitle:"].ToString();
                this.dgError.DataSource = dtData;
                this.dgError.DataBind();
            }
            else
            {
                string ErroInfo = "";
                if (!string.IsNullOrEmpty(Request.Params["ERROR_MESSAGE"]))
                {
                    // The text is HTML-encoded first and only afterwards has each htmlbr turned
                    // into <br>, so line breaks survive while other markup is shown literally; for
                    // example a<b>htmlbrc becomes a&lt;b&gt;<br>c.
                    ErroInfo = HttpUtility.HtmlEncode(Request.Params["ERROR_MESSAGE"].ToString());
                    ErroInfo = ErroInfo.Replace("htmlbr", "<br>");
                }
                this.lblErrorInfo.Text = ErroInfo;
            }

        }
    }
}
