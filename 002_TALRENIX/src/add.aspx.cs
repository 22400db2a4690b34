/*
 * Passes the ReturnUrl request value to Tb_e_QueryManager1 with each '&' replaced by '|', or an
 * empty string when no value is given.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class TeacherCenter_Inquiry_Tb_e_Query_add:System.Web.UI.Page 
{
    protected void Page_Load(object sender, EventArgs e)
    {
       this.Tb_e_QueryManager1.ReturnUrl = string.IsNullOrEmpty(Request["ReturnUrl"]) ? "" : Request["ReturnUrl"].Replace('&', '|');
    } 
}
