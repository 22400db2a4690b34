/*
 * Shows whether the course held in CourseID is a master course with slave courses, and links to
 * the list of those slave courses. Course data lives in ViewState so it survives postbacks.
 * Page_Load does nothing, so no text is shown until the host calls Refresh.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_Controls_RelationCourseInfo : System.Web.UI.UserControl
{
    /// <summary>
    /// This field backs Function. Unlike the other properties it is not kept in ViewState, so it
    /// must be set again on every request.
    /// </summary>
    protected string _function;

    #region Property
    public string CourseID
    {
        get
        {
            return (string)ViewState["CourseID"];
        }
        set
        {
            ViewState["CourseID"] = value;
        }
    }
    public string CourseName
    {
        get
        {
            return (string)ViewState["CourseName"];
        }
        set
        {
            ViewState["CourseName"] = value;
        }
    }
    public string UniversityName
    {
        get { return (string)ViewState["UniversityName"]; }
        set { ViewState["UniversityName"] = value; }
    }
    public string Function
    {
        get { return _function; }
        set { _function = value; }
    }
    #endregion Property

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    private void ShowRelatedCourseInfo()
    {
        int iCount = GetSlaveCourseCount();
        // A positive count shows the encoded message with the count and reveals the view link. A
        // count of zero or less clears the text and hides the link.
        if (iCount > 0)
        {
            // UniversityName and CourseName are HTML-encoded before being placed into the HTML.
            Literal1.Text = "<font size=2 color=red>您负责的" + HttpUtility.HtmlEncode(UniversityName) + " " + HttpUtility.HtmlEncode(CourseName) + "为主课程，有" + iCount.ToString() + "门从课程</font>";
            lbViewSlaveCourse.Visible = true;
        }
        else
        {
            Literal1.Text = "<font size=2 color=red></font>";
            lbViewSlaveCourse.Visible = false;
        }
    }

    private int GetSlaveCourseCount()
    {
        TeacherCourseLogic logic = new TeacherCourseLogic();
        // A null CourseID converts to 0, while non-numeric text throws.
        return logic.GetSlaveCourseCount(Convert.ToInt32(CourseID));
    }

    public void Refresh()
    {
        ShowRelatedCourseInfo();
    }
    protected void lbViewSlaveCourse_Click(object sender, EventArgs e)
    {
        string url = string.Empty;


        // The placeholders are reversed: {1} takes the app path and {0} the course ID. For
        // example, AppPath "/app" and CourseID "12" give
        // "/app/TeacherCenter/TeacherQuery/CourseInfo/SlaveCourseInfo.aspx?CourseID=12".
        url = string.Format("{1}/TeacherCenter/TeacherQuery/CourseInfo/SlaveCourseInfo.aspx?CourseID={0}", CourseID, WebUtility.AppPath);

        Response.Redirect(url);
    }
}
