/*
 * Holds the filter inputs for a courseware export. On the first load it fills the university, type
 * and format lists, and each list starts with a "全部" placeholder. Choosing a university postbacks
 * into BindCourse, which reloads the course list for that university. The host page then reads the
 * chosen filters through the read-only properties, and University turns the placeholder into a
 * configured value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessLogic.Public;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.CourseWare;

public partial class Admin_CoursewareManager_Control_CwExportCond : System.Web.UI.UserControl
{
    public string CoursewareName
    {
        get
        {
            return this.txtCwName.Text;
        }
    }

    public string CoursewareLocation
    {
        get
        {
            return this.txtLocation.Text;
        }
    }

    public string University
    {
        get
        {
            // Index 0 is the "全部" placeholder, whose value is empty; in that case the value from
            // AdminContext.GetEnvironmentParmsByType("University") is returned instead of "".
            return this.ddlUniversity.SelectedIndex == 0 ? AdminContext.GetEnvironmentParmsByType("University") : this.ddlUniversity.SelectedValue.ToString();
        }
    }

    public string Course
    {
        get
        {
            // Returns "" while the "全部" placeholder is selected, because no substitution is made
            // here, unlike University.
            return this.ddlCourse.SelectedValue.ToString();
        }
    }

    public string CoursewareFormat
    {
        get
        {
            return this.ddlCwFormat.SelectedValue;
        }
    }

    public string CoursewareType
    {
        get
        {
            return this.ddlCwType.SelectedValue;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The lists are bound only on the first request; on postbacks, view state keeps the items
        // and the user's selections.
        if (!this.IsPostBack)
        {
            this.txtCwName.Text = string.Empty;
            this.BindUniversity();
            this.BindDictionary("rs_e_CwType", this.ddlCwType);
            this.BindDictionary("rs_e_CwFormat", this.ddlCwFormat);
            // Until a university is chosen, the course list holds only this placeholder.
            this.ddlCourse.Items.Insert(0, new ListItem("全部", ""));
        }
    }

    private void BindUniversity()
    {
        this.ddlUniversity.DataSource = AdminContext.GetEnvironmentsByType("University");
        this.ddlUniversity.DataTextField = "Name";
        this.ddlUniversity.DataValueField = "Parm";
        this.ddlUniversity.DataBind();
        this.ddlUniversity.Items.Insert(0, new ListItem("全部", ""));
    }

    /// <summary>
    /// Binds a dictionary table to ddl, with ColumnNameValue as the shown text and ColumnCodeValue
    /// as the value. The placeholder is inserted after DataBind because DataBind replaces the
    /// existing items.
    /// </summary>
    private void BindDictionary(string tableName, DropDownList ddl)
    {
        DictionaryLogic dictionaryLogic = new DictionaryLogic();
        DataTable dttb = dictionaryLogic.GetDictionaryList(tableName);
        ddl.DataSource = dttb;
        ddl.DataTextField = "ColumnNameValue";
        ddl.DataValueField = "ColumnCodeValue";
        ddl.DataBind();
        ddl.Items.Insert(0, new ListItem("全部", ""));
    }

    protected void ddlUniversity_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.BindCourse();
    }

    private void BindCourse()
    {
        UniversityLogic university = new UniversityLogic();

        // The course query runs only for a real university; with the placeholder at index 0 there
        // is nothing to look up.
        if (this.ddlUniversity.SelectedIndex != 0)
        {
            DataTable dtCourse = university.GetCoursesByUniversity(this.ddlUniversity.SelectedValue);
            this.ddlCourse.DataSource = dtCourse;
            this.ddlCourse.DataTextField = "CourseName";
            this.ddlCourse.DataValueField = "CourseID";
            this.ddlCourse.DataBind();
        }

        // The placeholder goes in after binding, so it ends up at the top of the freshly bound
        // courses.
        this.ddlCourse.Items.Insert(0, new ListItem("全部", ""));
    }
}
