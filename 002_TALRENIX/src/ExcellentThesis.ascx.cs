/*
 * Lets a student search the excellent theses of their own university. On first load the university
 * code comes from the session student info and is kept in ViewState, and the speciality drop-down
 * is filled from StudentThesisLogic. btn_Click then queries by that code, the chosen speciality
 * and three text filters, and binds the grid. Each data row that has a saved file path gets a
 * download link built from its hidden labels.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using System.Data;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Thesis;

public partial class StudentCenter_Thesis_ExcellentThesis : System.Web.UI.UserControl
{
    protected StudentThesisLogic m_StudentApplyInfo = new StudentThesisLogic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            StudentSchoolInfo studentSchoolInfo = WebSession.StudentSchoolInfomation;
            // Kept in ViewState through strUniversityCode so that later postbacks, such as search
            // clicks, reuse it without reading the session again.
            strUniversityCode = studentSchoolInfo.UniversityCode;
            DataTable dt = m_StudentApplyInfo.GetSpecialityByUniversity(strUniversityCode);
            BasePage.SetDropDownList(dt, ddlSpeciality, "sname", "specialityid",true);
        }
    }
    protected void btn_Click(object sender, EventArgs e)
    {
        DataBind();
    }
    /// <summary>
    /// Inside this class, this private method hides Control.DataBind, so btn_Click runs the search
    /// rather than a plain data-binding pass.
    /// </summary>
    private void DataBind()
    {
        DataTable dt = m_StudentApplyInfo.GetExcellentThesis(strUniversityCode, ddlSpeciality.SelectedValue,
             txtThemeName.Text,txtStuThesisTheme.Text,txtStudentName.Text);
        GridViewRusult.DataSource = dt;
        GridViewRusult.DataBind();
        GridViewRusult.Visible = true ;
    }
    protected string strStudentCode
     {
         get { return (string)ViewState["StudentCode"]; }
         set { ViewState["StudentCode"] = value; }
     }

     protected string strUniversityCode
     {
         get { return (string)ViewState["UniversityCode"]; }
         set { ViewState["UniversityCode"] = value; }
     }
     protected void ddlSpeciality_SelectedIndexChanged(object sender, EventArgs e)
     {
         // Hides the results for the previous speciality until the search runs again.
         GridViewRusult.Visible = false;
     }
     protected void GridViewRusult_RowDataBound(object sender, GridViewRowEventArgs e)
     {
         if (e.Row.RowType == DataControlRowType.DataRow)
         {
             Label lbl_savepath = (Label)e.Row.FindControl("savepath");
             Label lbl_excellentthesisid = (Label)e.Row.FindControl("excellentthesisid");
             
             // Both the empty string and the &nbsp; placeholder count as no saved file, and the
             // cell is left blank.
             if (lbl_savepath.Text != ""&&lbl_savepath.Text !="&nbsp;")
             {   
                // The path is URL-encoded as a query value, and then the whole address is
                // HTML-encoded so it fits inside the quoted href.
                e.Row.Cells[6].Text = "<a href='" + HttpUtility.HtmlEncode("Download.aspx?str=" + HttpUtility.UrlEncode(lbl_savepath.Text) + "&excellentthesisid= " + lbl_excellentthesisid.Text) + "' target='_blank'>下载</a>";
             }
             else
             {
                 e.Row.Cells[6].Text = "";
             }
             if (e.Row.Cells[4].Text == "&amp;nbsp;")
             {
                 e.Row.Cells[4].Text = "";
             }

         }
     }
    
   
}
