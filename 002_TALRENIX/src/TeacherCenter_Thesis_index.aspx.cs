/*
 * Hosts a five-tab thesis view in one MultiView: each link button selects its view, and showTab
 * highlights the matching link and shows that view. The batch id from the query string is stored
 * in Session on every request, including postbacks, and becomes null there when the parameter is
 * absent.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_Thesis_index : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["writebatchid"] = Request.QueryString["writebatchid"];

        //接收传递的id=4，指明进入选题评阅评语这个tab
        string iTab = Request.QueryString["id"];
        if (!Page.IsPostBack)
        {
            // Only the exact text "4" opens the view at index 3; any other or missing id opens
            // index 0, and postbacks keep the current view.
            if (iTab == "4")
            {
                this.showTab(3);
            }
            else
            {
                showTab(0);
            }
        }
    }
    /// <summary>
    /// Each handler sets ActiveViewIndex and then passes that same index to showTab, which styles
    /// the links and sets it again.
    /// </summary>
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 0;
        showTab(MultiView1.ActiveViewIndex);
    }
    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 1;
        showTab(MultiView1.ActiveViewIndex);
    }
    protected void LinkButton3_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 2;
        showTab(MultiView1.ActiveViewIndex);
    }
    protected void LinkButton4_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 3;
        showTab(MultiView1.ActiveViewIndex);
    }
    protected void LinkButton5_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 4;
        showTab(MultiView1.ActiveViewIndex);
    }
    /// <summary>
    /// Takes a zero-based view index; for 0 to 4 exactly one link gets thesisNavOver, and any other
    /// value leaves all five links at thesisNavOut.
    /// </summary>
    private void showTab(int iTab)
    {
        LinkButton1.CssClass = iTab == 0 ? "thesisNavOver" : "thesisNavOut";
        LinkButton2.CssClass = iTab == 1 ? "thesisNavOver" : "thesisNavOut";
        LinkButton3.CssClass = iTab == 2 ? "thesisNavOver" : "thesisNavOut";
        LinkButton4.CssClass = iTab == 3 ? "thesisNavOver" : "thesisNavOut";
        LinkButton5.CssClass = iTab == 4 ? "thesisNavOver" : "thesisNavOut";
        MultiView1.ActiveViewIndex = iTab;
    }
}
