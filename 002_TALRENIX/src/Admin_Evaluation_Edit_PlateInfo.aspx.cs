/*
 * Opens the plate editor, passing the PlateID query-string value to PlateBaseInfo1 on the first
 * request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class Admin_Evaluation_Edit_PlateInfo : System.Web.UI.Page
{
    protected Content Content1;
    protected Admin_Evaluation_Controls_PlateBaseInfo PlateBaseInfo1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing or empty PlateID gives 0; any other value must be numeric or
            // Convert.ToInt32 throws.
            if(Request.QueryString["PlateID"]==null ||  Request.QueryString["PlateID"]==string.Empty)
            {
                PlateBaseInfo1.PlateID = 0;
            }
            else
            {
                PlateBaseInfo1.PlateID = Convert.ToInt32(Request.QueryString["PlateID"]);
            }
                        
        }
    }
}
