/*
 * Shows the default ad settings in two grids, filled from GetAllSet(1) and GetAllSet(2). Each
 * row's set link runs the client-side SetDefaultAds with the row's terminal type code and play
 * point code. The repeater handler preselects the fly-word radio item whose value matches the
 * row's label text. GetFlyWordPosition converts a numeric position into its label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.CourseWare;

public partial class Admin_CoursewareManager_VideoAds_SetDefaultAds : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Both grids are bound only on the first request and are restored from view state on
            // postback.
            BindData();
        }

    }
    private void BindData()
    {
        Rs_r_DefaultAdsLogic DBLogic = new Rs_r_DefaultAdsLogic();
        DataTable dt = DBLogic.GetAllSet(1);
        GridView1.DataSource = dt;
        GridView1.DataBind();
        DataTable dt2 = DBLogic.GetAllSet(2);
        GridView2.DataSource = dt2;
        GridView2.DataBind();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
         
    }
    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items are skipped because only data items hold these
        // controls.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lb = (Label)e.Item.FindControl("lblFlyWordLocation");
            RadioButtonList rd = (RadioButtonList)e.Item.FindControl("rbl_FlyWordLocation");
            // The first item whose value matches the label text is selected. When no value
            // matches, nothing is selected.
            foreach (ListItem li in rd.Items)
            {
                if (li.Value == lb.Text)
                {
                    li.Selected = true;
                    break;
                }
            }
        }
    }
    
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb = (LinkButton)e.Row.FindControl("btnSet");
            // The terminal code is written without quotes and the play point code inside double
            // quotes. For codes T and P the handler becomes SetDefaultAds(T,"P");. The terminal
            // code must therefore be a valid script literal.
            lb.Attributes.Add("onclick", string.Format("SetDefaultAds({0},\"{1}\");", GridView1.DataKeys[e.Row.RowIndex].Values["TerminalTypeCode"].ToString(), GridView1.DataKeys[e.Row.RowIndex].Values["PlayPointCode"].ToString()));
        }
    }
    protected void GridView2_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb = (LinkButton)e.Row.FindControl("btnSet");
            // Same handler as GridView1, built from GridView2's own data keys.
            lb.Attributes.Add("onclick", string.Format("SetDefaultAds({0},\"{1}\");", GridView2.DataKeys[e.Row.RowIndex].Values["TerminalTypeCode"].ToString(), GridView2.DataKeys[e.Row.RowIndex].Values["PlayPointCode"].ToString()));
        }
    }
    /// <summary>
    /// 0 maps to "上" and 1 to "中". Every other value, including negatives, maps to "下".
    /// </summary>
    public string GetFlyWordPosition(int flyWordPosition)
    {
        if (flyWordPosition == 0)
            return "上";
        else if (flyWordPosition == 1)
            return "中";
        else
            return "下";
    }
}
