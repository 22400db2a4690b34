/*
 * Shows one teacher's theme title and its tutorial records, with both ids taken from the teacherid
 * and themeid query strings on every request, postbacks included. Page_Load picks the title from
 * the teacher's theme list and then BuildGridView binds the tutorial rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.WebBase;
using System.Net.Mail;
using TALRENIX.LMS.BusinessLogic;

public partial class StudentCenter_Thesis_ThemeTutorialdatum : TALRENIX.LMS.WebBase.BasePage
{
    private TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();
    protected void Page_Load(object sender, EventArgs e)
    {
        string teacherid = this.Request.QueryString["teacherid"].ToString();
        Hashtable ht = new Hashtable();
        ht.Add("TeacherID",teacherid);
        string themeid = this.Request.QueryString["themeid"].ToString();
        DataTable dt = m_TeacherLogic.GetTeacherTheme(ht);
        // The filter puts themeid in unquoted, so themeid 12 gives "themeid=12"; rows[0] needs at
        // least one match.
        DataRow[] rows = dt.Select(string.Format("themeid={0}",themeid));
        lblTheme.Text = rows[0]["title"].ToString();
        BuildGridView(teacherid, themeid);
        
    }

    private void BuildGridView(string teacherID, string themeid)
    {

        Hashtable hash = new Hashtable();
        hash.Add("ThemeID", themeid);
        hash.Add("TeacherID", teacherID);
        DataTable dt = m_TeacherLogic.GetThemeTutorial(hash);
        GridView1.DataSource=dt;
        GridView1.DataBind();
    }
}
