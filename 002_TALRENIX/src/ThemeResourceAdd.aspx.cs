/*
 * Loads the theme named by the themeid query value and fills five text boxes with its title,
 * keywords, type, description and writing requirements.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_Thesis_ThemeResourceAdd : BasePage
{
    protected void Page_Load(object sender, EventArgs e) {
        // int.Parse throws when themeid is missing or not numeric.
        int iThemeID = int.Parse(Request.QueryString["themeid"].ToString());
       
        TeacherThesisLogic g_Logic = new TeacherThesisLogic();
        DataTable dtTheme = g_Logic.GetTheme(Convert.ToInt32(Page.Request.QueryString["themeid"].ToString()));
   
            // Reads row 0 with no count check; this runs on every request, postbacks included, so
            // the boxes always show the stored theme values.
            txtTitle.Text = dtTheme.Rows[0]["title"].ToString();
            txtTipicword.Text = dtTheme.Rows[0]["tipicword"].ToString();
            txtThesisType.Text = dtTheme.Rows[0]["thesistype"].ToString();
            txtDescription.Text = dtTheme.Rows[0]["description"].ToString();
            txtWritedemand.Text = dtTheme.Rows[0]["writedemand"].ToString();
    }
}
