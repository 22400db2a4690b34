/*
 * Shows a checkbox list of courses found by university code and course name, with a select-all
 * box, and hands back the checked course IDs as one comma-joined string. The host sets
 * UniversityCode and CourseName and then calls Refresh to rebind the list. CourseChooseListString
 * is rebuilt from the checkboxes on every read, so it always matches the current post-back
 * selection.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class Admin_CoursewareManager_VideoAds_Controls_CourseList : System.Web.UI.UserControl
{
    public string UniversityCode
    {
        get 
        {
            // A missing entry is stored as an empty string, so this getter never returns null.
            if (ViewState["UniversityCode"] == null)
            {
                ViewState["UniversityCode"] = "";
            }
            return ViewState["UniversityCode"].ToString();
        }
        set { ViewState["UniversityCode"] = value; }
    }
    public string CourseName
    {
        get
        {
            if (ViewState["CourseName"] == null)
            {
                ViewState["CourseName"] = "";
            }
            return ViewState["CourseName"].ToString();
        }
        set { ViewState["CourseName"] = value; }
    }
    public string CourseChooseListString
    {
        get
        {
            if (ViewState["CourseChooseListString"] == null)
            {
                ViewState["CourseChooseListString"] = "";
            }
            // Every read overwrites the stored value with the live selection, so anything written
            // through the setter is replaced.
            ViewState["CourseChooseListString"] = GetCourseSelection();
            return ViewState["CourseChooseListString"].ToString();
        }
        set { ViewState["CourseChooseListString"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
      
    }
    public void Refresh()
    {
        Tb_e_CourseLogic DBLogic = new Tb_e_CourseLogic();

        System.Data.DataTable dt = DBLogic.GetListByUniversityAndName(UniversityCode,CourseName);
        cblCourse.DataSource = dt;
        cblCourse.DataTextField = "CourseName";
        cblCourse.DataValueField = "CourseID";
        cblCourse.DataBind();
        // The rebound items start unchecked, so select-all is cleared to match them.
        cbAll.Checked = false; 
        // The list panel is hidden when the query returns no courses.
        if (cblCourse.Items.Count > 0)
            MultiSelCouList.Visible = true;
        else
            MultiSelCouList.Visible = false;
    }
    protected void ChkOption_CheckedChanged(object sender, EventArgs e)
    {

    }
    protected void ChkAll_CheckedChanged(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// clear ","
    /// </summary>
    public string GetCourseChooseListString()
    {
        string ccl = this.CourseChooseListString;
        // GetCourseSelection puts a comma before each ID. For example, IDs 3 and 7 give ",3,7",
        // and dropping the first character leaves "3,7". No selection gives "".
        if (!string.IsNullOrEmpty(this.CourseChooseListString) && CourseChooseListString.Substring(0, 1) == ",")
        {
            ccl = this.CourseChooseListString.Substring(1, this.CourseChooseListString.Length-1);
        }
        return ccl;
    }
    protected void cbAll_CheckedChanged(object sender, EventArgs e)
    {
        // Copies the select-all state onto every course item.
        for (int i = 0; i < cblCourse.Items.Count; i++)
        {
            cblCourse.Items[i].Selected = cbAll.Checked;
        }
    }

    public string GetCourseSelection()
    {
        string result = string.Empty;
        for (int i = 0; i < cblCourse.Items.Count; i++)
        {
            if (cblCourse.Items[i].Selected == true)
            {
                // Each checked value is appended with a leading comma. For example, checking 3
                // then 7 builds ",3" and then ",3,7".
                result = result + "," +cblCourse.Items[i].Value;
            }
        }
        return result;

    }
    
}
