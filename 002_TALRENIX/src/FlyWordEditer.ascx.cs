/*
 * Wraps the fly-word text box. The getter reads the box on each call, so it returns the text
 * posted back, and the setter fills both view state and the box.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Admin_CoursewareManager_VideoAds_Controls_FlyWordEditer : System.Web.UI.UserControl
{
    public string FlyWord
    {
        get
        {
            ViewState["FlyWord"] = txtFlyWord.Text;
            return (string)ViewState["FlyWord"];
        }
        set {
            
            ViewState["FlyWord"] = value;
            txtFlyWord.Text = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

        }
    }
}
