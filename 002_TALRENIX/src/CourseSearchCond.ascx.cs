/*
 * Supplies course search criteria through a university dropdown and a course-name text box. The
 * dropdown is filled from the admin environment entries of type "University", with a "全部" item
 * inserted first. Page_Init clears the name and rebinds the dropdown on every request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessEntities;

public partial class Admin_CoursewareManager_VideoAds_Controls_CourseSearchCond : System.Web.UI.UserControl
{
    public string GetCheckedUniversity()
    {
        // Index 0 is the inserted "全部" item. Choosing it returns the environment parameter string
        // for type "University" instead of one dropdown value.
        if(ddlUniversity.SelectedIndex == 0)
            return AdminContext.GetEnvironmentParmsByType("University");
        return  ddlUniversity.SelectedValue;
    }

    public string GetCourseName()
    {
        return txtCourseName.Text;
    }

    /// <summary>
    /// Init runs before posted form data is applied, so the user's typed name and chosen university
    /// are restored after this reset on postback.
    /// </summary>
    protected void Page_Init(object sender, EventArgs e)
    {
        txtCourseName.Text = string.Empty;
        this.BindUniversity();
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    private void BindUniversity()
    {
        
        ddlUniversity.DataSource = AdminContext.GetEnvironmentsByType("University");
        ddlUniversity.DataTextField = "Name";
        ddlUniversity.DataValueField = "Parm";
        ddlUniversity.DataBind();
        // Inserted after DataBind so the binding does not remove it, and it stays at index 0.
        ddlUniversity.Items.Insert(0, new ListItem("全部", ""));
    }

}
