/*
 * Shows the tutorial materials a teacher has attached to their thesis topics, with download links
 * and row deletion. The first load maps the session teacher ID into view state and fills the topic
 * list. A themeid query value locks the topic and hides the last grid column. BuildGridView
 * queries by the selected topic and teacher. A successful delete or any other row command
 * redirects to the same URL, which reloads the page and rebuilds the grid.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Teaching;

public partial class TeacherCenter_Thesis_ThemeTutorialdatum : System.Web.UI.UserControl
{
    protected DropDownList dropThemeId;
    protected Button btnOK;
    protected GridView GridView1;
    protected Label tutorialdatumid;
    protected LinkButton lbtnDelete;
    TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();
    private static Dictionary<string, int> kp;
    //经去函授站指导老师ID
    protected int strTeacherID
    {
        get { return (int)this.ViewState["TeacherID"]; }
        set { this.ViewState["TeacherID"] = m_TeacherLogic.GetOracleTeacherID(value); }
    }
    /// <summary>
    /// Receives the message returned by DeleteThemeTutorial.
    /// </summary>
    string sAlertMessage = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            strTeacherID = WebSession.Teacher.TeacherID;
            Hashtable l_htSearch = new Hashtable();
            // The mapped ID is passed as a string here, whereas BuildGridView passes it as an int.
            l_htSearch.Add("TeacherID", this.ViewState["TeacherID"].ToString());
            BasePage.SetDropDownList(m_TeacherLogic.GetTeacherTheme(l_htSearch), dropThemeId, "title", "themeid", true);
            if (Request.QueryString["themeid"] != null)
            {
                // The query value must match a bound topic value, otherwise setting SelectedValue
                // throws.
                dropThemeId.SelectedValue = Request.QueryString["themeid"];
                dropThemeId.Enabled = false;
                GridView1.Columns[GridView1.Columns.Count - 1].Visible = false;
            }

            BuildGridView();
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        // The add dialog opens only when the URL carries no teacherid, using the client function
        // openWindowAdd.
        if (Request.QueryString["teacherid"] == null)
        {
            ScriptManager.RegisterStartupScript(this.btnOK, this.GetType(), "jump", "openWindowAdd('ThemeTutorialdatumAdd.aspx' , 'dialogWidth:780px; dialogHeight:480px; scroll:yes; status:no; scrollbars:yes; dialogHide:yes; help:No; ');", true);
        }
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lbtnDel = (LinkButton)e.Row.FindControl("lbtnDelete");
            lbtnDel.Attributes.Add("onclick", "if(!confirm('记录删除后将不能恢复，是否确定删除选定记录？')) return false");
            // The second-to-last cell holds the stored file path; an empty cell renders as
            // "&nbsp;" and gets no link.
            string sFileName = e.Row.Cells[e.Row.Cells.Count - 2].Text;
            if (sFileName != "" && sFileName != "&nbsp;")
            {
                // The link is the upload URL followed by the stored relative path.
                e.Row.Cells[e.Row.Cells.Count - 2].Text = "<a href=" + WebUtility.thesisFileUpLoadUrl + sFileName + ">下载</a>";
            }
        }
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The command argument is parsed as the grid row index, which locates that row's hidden
        // tutorialdatumid label.
        int rowIndex = Convert.ToInt32(e.CommandArgument);
        Label tutorialdatumid = ((Label)this.GridView1.Rows[rowIndex].FindControl("tutorialdatumid"));
        switch (e.CommandName)
        {
            case "删除":
                // Deletion gets the record ID and the upload root path; on success, redirecting to
                // RawUrl reloads the list.
                if (m_TeacherLogic.DeleteThemeTutorial(tutorialdatumid.Text, WebUtility.thesisFileUpLoadPath, out sAlertMessage))
                {
                    Response.Redirect(Request.RawUrl);
                }
                else
                {
                    BasePage.MessgeBox(sAlertMessage, this.Page);
                }
                break;
            default:
                Response.Redirect(Request.RawUrl);
                break;
        }

    }
    protected void dropThemeId_SelectedIndexChanged(object sender, EventArgs e)
    {
        BuildGridView();
    }
    private void BuildGridView()
    {
        Hashtable l_htSearch = new Hashtable();
        l_htSearch.Add("ThemeID", dropThemeId.SelectedValue);
        l_htSearch.Add("TeacherID", int.Parse(this.ViewState["TeacherID"].ToString()));
        DataTable l_ThemeDt = m_TeacherLogic.GetThemeTutorial(l_htSearch);

        this.GridView1.DataSource = l_ThemeDt;
        this.GridView1.DataBind();
    }
}
