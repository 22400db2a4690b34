/*
 * Page code-behind with one Content field; Page_Load checks IsPostBack and does nothing in either
 * case.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ReportForms_ExerciseList : System.Web.UI.Page
{
    protected Content Content1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

        }
    }
}
