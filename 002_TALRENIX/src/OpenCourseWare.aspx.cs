/*
 * Opens one courseware item for the current user. CourseWareID and CourseID are required; without
 * them the page throws. For students, the view is recorded through StudentCourseClickLogic before
 * the location is looked up. Streaming media types are routed to play.aspx via strServerUrl, and
 * strLogUrl is built for the page. Every other type is redirected to straight away, which ends the
 * response before strLogUrl is set.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.OpenCourse;
using TALRENIX.LMS.BusinessEntities.OpenCourse;

public partial class CourseWare_OpenCourseWare : System.Web.UI.Page
{
    protected string strServerUrl;
    protected string strLogUrl;
    protected string getCourseNameByID(int CourseID)
    {
        Tb_e_CourseLogic logic = new Tb_e_CourseLogic();
        return logic.GetCourseNameByCourseID(CourseID);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // CourseClassName is not checked here, so a missing value fails with
        // NullReferenceException at its ToString call.
        if ((Request.QueryString["CourseWareID"] != null && Request.QueryString["CourseID"] != null))
        {
            string strCourseID = Request.QueryString["CourseID"];
            string strClassName = Request.QueryString["CourseClassName"].ToString();
            string strCourseWareID = Request.QueryString["CourseWareID"];
            string strCourseWareName = Request.QueryString["CourseWareName"];
            string CurrentUserType = WebSession.User.UserType.ToString();
            string type = "";

            StudentCourseClickLogic scc=new StudentCourseClickLogic();
            if (WebSession.User.UserType == UserTypeEnum.Student)
            {
                // Only students are recorded, and this happens before the type check, so every
                // kind of courseware counts.
                scc.InsertStudentView(strCourseWareID, WebSession.StudentSchoolInfomation.StudentCode, strCourseID);
            }
            strServerUrl = scc.getLocationByCoursewareID(int.Parse(strCourseWareID));
            // Takes the text after the last dot, lowercased, so "lesson.WMV" gives "wmv"; a
            // location with no dot yields the whole string.
            type = strServerUrl.Substring(strServerUrl.LastIndexOf(".") + 1).ToLower();
            if (type == "wmv" || type == "asf" || type == "wma" || type == "rmvb" || type == "rm")
            {
                // The media location is URL-encoded so that it survives as a single query value.
                strServerUrl = "play.aspx?url=" + Server.UrlEncode(strServerUrl);
            }
            else
            {
                // The ids are parsed and the course name is looked up only when all five values
                // are non-empty.
                if (!(string.IsNullOrEmpty(strCourseID) || string.IsNullOrEmpty(strCourseWareID) || string.IsNullOrEmpty(CurrentUserType)
                 || string.IsNullOrEmpty(strClassName) || string.IsNullOrEmpty(strCourseWareName)))
                {
                    int intCourseID = int.Parse(strCourseID);
                    int intCourseWareID = int.Parse(strCourseWareID);
                    string strCourseClassNmae = strClassName;
                    string strCourseWareNmae = strCourseWareName;
                    string strCourseName = getCourseNameByID(intCourseID);
                    if (WebUtility.UserStatEnabled)
                    {
                        if (CurrentUserType == "student")
                        {
                        }
                        if (CurrentUserType == "teacher")
                        {
                        }
                    }
                }
                // Response.Redirect(string) ends the response, so the strLogUrl assignment below
                // runs only for the media branch.
                Response.Redirect(strServerUrl);
            }
            strLogUrl = string.Format("{0}/WebLog/CourseWareLog/UserRequestLogBegin.aspx?CourseID={1}&CourseWareID={2}&ClassName={3}&CourseWareName={4}"
              , WebUtility.AppPath, strCourseID, strCourseWareID, Server.UrlEncode(strClassName), Server.UrlEncode(strCourseWareName));
        }
        else
        {
            // Thrown when either required id is missing.
            throw new Exception("对不起，参数错误！");
        }
    }   


}
