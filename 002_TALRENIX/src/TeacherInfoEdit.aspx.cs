/*
 * Lets a teacher edit their own contact details. The first request binds FormView1 to the record
 * fetched for the session teacher's id. On update, FormView1_ItemUpdating reads the seven edit
 * text boxes from the current row and writes them back for the same teacher id. Cancel reloads the
 * page, so the stored values are shown again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.DataAccess.Oracle.TeacherInfo;
using TALRENIX.LMS.WebBase;
using System.Data.SqlClient;
 
public partial class TeacherCenter_TeacherInfoEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            TeacherInfoDataAccess obj = new TeacherInfoDataAccess();
            FormView1.DataSource = obj.GetTeacherInfo(WebSession.Teacher.TeacherID.ToString());
            FormView1.DataBind();
        }
    }
    protected void UpdateCancelButton_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/TeacherCenter/Teacherinfo/TeacherInfoEdit.aspx");
    }
    protected void UpdateButton_Click(object sender, EventArgs e)
    {
        
    }
    protected void FormView1_ItemUpdating(object sender, FormViewUpdateEventArgs e)
    {
        TeacherInfoDataAccess obj = new TeacherInfoDataAccess();
        FormView fv1 = (FormView)sender;
        FormViewRow row = fv1.Row;

        // FindControl looks each box up by its ID in the form template, so renaming one there
        // makes the lookup return null.
        TextBox tbCompany = (TextBox)row.FindControl("company");
        TextBox tbOFFICEPHONE = (TextBox)row.FindControl("officephone");
        TextBox tbHOMEADDRESS = (TextBox)row.FindControl("homeaddress");
        TextBox tbHOMEPHONE = (TextBox)row.FindControl("homephone");
        TextBox tbMOBILEPHONE = (TextBox)row.FindControl("mobilephone");
        TextBox tbEMAIL = (TextBox)row.FindControl("email");
        TextBox tbPOSTCODE = (TextBox)row.FindControl("postcode");
        string s = tbCompany.Text;
        if (tbCompany != null)
        {            
            // UpdateTeacherInfo takes office phone, home phone, mobile, email, company, home
            // address and postcode in that order. This differs from the order in which the boxes
            // are looked up above.
            obj.UpdateTeacherInfo(tbOFFICEPHONE.Text, tbHOMEPHONE.Text, tbMOBILEPHONE.Text,
            tbEMAIL.Text, tbCompany.Text, tbHOMEADDRESS.Text, tbPOSTCODE.Text, WebSession.Teacher.TeacherID.ToString());
        }
    }
    
}
