/*
 * Content page for the exercise default view; its Load does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;

public class SOLRARIXExercise_Default : System.Web.UI.Page
{
    protected Content Content1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
