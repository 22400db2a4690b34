/*
 * Sets up the teacher centre header on the first load. It builds the forum and calendar links,
 * picks the logo CSS class from the teacher's university, and hides the hlxj link unless that
 * class is "systemlogoTe". Teachers whose role matches the CyriFen setting also lose several
 * links, and the forum button is relabelled. Clicking that button builds a BBS jump URL and opens
 * it in a new window.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;
using System.Data;
using System.Configuration;

public partial class TeacherCenter_Top : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            var userInfo = WebSession.User;
            // Placeholder {2} comes first in the output. If AppPath is "/lms", the result is
            // "/lms/BBS/JumpToOpenBBS.aspx?cmd=main&parm=".
            hlxj.NavigateUrl = string.Format("{2}/BBS/JumpToOpenBBS.aspx?cmd={0}&parm={1}", "main", "", WebUtility.AppPath);
            // ToShortDateString uses the server's current culture, so the date format in the query
            // string follows that culture.
            this.hlCalendar.NavigateUrl = String.Format("~/Calendar/CalendarIndex.aspx?currentDate={0}", DateTime.Today.ToShortDateString());
            TALRENIX.LMS.BusinessLogic.Teacher.TeacherLogic teacherLogic = new TALRENIX.LMS.BusinessLogic.Teacher.TeacherLogic();
            string uniCss = teacherLogic.getUniversityCssByTeacherID(userInfo.UserID);
            this.LiteralLogo.Text = String.Format("<div class='{0}'>教师中心</div>", uniCss);
            if (uniCss != "systemlogoTe")
            {
                this.hlxj.Visible = false; 
            }

            // The comparison ignores case through ToLower. The CyriFen app setting key must exist,
            // or calling ToString on the missing value throws.
            if (WebSession.Teacher.UserRoleCode.ToLower() == ConfigurationManager.AppSettings["CyriFenUserRoleCode"].ToString().ToLower())
            {
                this.hlCalendar.Visible = false;
                this.hlAddress.Visible = false;
                this.hlxj.Visible = false;
                this.liMail.Visible = false;
                this.ltnCourseBBS.Text = "班级论坛";
            }
        }
    }
    /// <summary>
    /// 课程论坛
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ltnCourseBBS_Click(object sender, EventArgs e)
    {
        string openURL = String.Empty; 
        
        // CourseID matters only for a teacher who is not CyriFen. A CyriFen teacher always gets
        // the same main CyriFen board, with or without it.
        if (Request.QueryString["CourseID"] != null)
        {
            if (isCyriFen()) 
            {
                openURL = string.Format("{2}/BBS/JumpToCyriFenBBS.aspx?cmd={0}&parm={1}", "main", "", WebUtility.AppPath);
            }
            else 
            {
                // The course ID is URL-encoded, so characters such as "&" stay inside parm.
                openURL = string.Format("{2}/BBS/JumpToBBS.aspx?cmd={0}&parm={1}", "forum", HttpUtility.UrlEncode(Request.QueryString["CourseID"]),WebUtility.AppPath);
            }
        }
        else
        {
            if (isCyriFen())
            {
                openURL = string.Format("{2}/BBS/JumpToCyriFenBBS.aspx?cmd={0}&parm={1}", "main", "", WebUtility.AppPath);
            }
            else 
            {
                openURL = string.Format("{2}/BBS/JumpToBBS.aspx?cmd={0}&parm={1}", "main", "", WebUtility.AppPath);
            }
        }
        // JavaScriptStringEncode escapes quotes, so the URL cannot break out of the single-quoted
        // window.open argument.
        ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", string.Format("<script language='jscript'>window.open('{0}')</script>", HttpUtility.JavaScriptStringEncode(openURL)));
    }

    /// <summary>
    /// Returns true when getTeacherLcenter returns at least one row for the current teacher and the
    /// "国培" category. An empty table gives false.
    /// </summary>
    protected bool isCyriFen()
    {
        bool isgp = true;
        TALRENIX.LMS.BusinessLogic.Teaching.UniversityLogic universityLogic = new TALRENIX.LMS.BusinessLogic.Teaching.UniversityLogic();
        DataTable dt = universityLogic.getTeacherLcenter(WebSession.Teacher.TeacherID, "国培");
        if (dt.Rows.Count == 0) { isgp = false; }
        return isgp;
    }
}
