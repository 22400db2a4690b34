/*
 * Opens a courseware item by looking up its record and routing on its type. SCORM packages,
 * TypeCode "08", go to the Scorm page. Media and csf/csx files are shown through player pages via
 * strServerUrl, with strLogUrl built for logging. Any other location gets user identifiers
 * appended when its host matches a configured site, and one fixed URL is rewritten through the
 * RedChannel setting. The request is then redirected, which ends it before strLogUrl is set.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.OpenCourse;
using TALRENIX.LMS.BusinessEntities.OpenCourse;

public partial class CourseWare_OpenCoursewareNew : System.Web.UI.Page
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
        // CourseClassName is not checked, so its ToString call throws NullReferenceException when
        // it is absent.
        if ((Request.QueryString["CourseWareID"] != null && Request.QueryString["CourseID"] != null))
        {
            string strCourseID = Request.QueryString["CourseID"];
            string strClassName = Request.QueryString["CourseClassName"].ToString();
            string strCourseWareID = Request.QueryString["CourseWareID"];
            string strCourseWareName = Request.QueryString["CourseWareName"];
            string CurrentUserType = WebSession.User.UserType.ToString();
            string type = "";
            int size = 0;

            StudentCourseClickLogic scc = new StudentCourseClickLogic();

            Rs_e_CoursewareLogic courseLogic = new Rs_e_CoursewareLogic();
            // Convert.ToInt32 throws FormatException on a non-numeric CourseWareID.
            Rs_e_Courseware model = courseLogic.GetById(Convert.ToInt32(strCourseWareID));
            
          
            if (model.TypeCode == "08")
            {
                // Redirect ends the response, so SCORM items skip all the routing below.
                Response.Redirect(string.Format("{0}/Scorm/Default.aspx?CourseID={1}&CourseWareID={2}", WebUtility.AppPath, strCourseID, strCourseWareID));
            }

            strServerUrl = WebUtility.ConvertUrl(model.Location);
            // Extension is the lowercased text after the last dot; with no dot present, the whole
            // URL becomes the type and falls to the redirect branch.
            type = strServerUrl.Substring(strServerUrl.LastIndexOf(".") + 1).ToLower();
            if (type == "wmv" || type == "asf" || type == "wma" || type == "rmvb" || type == "rm")
            {
                strServerUrl = "play.aspx?url=" + Server.UrlEncode(strServerUrl);
            }
            else if (type == "csf" || type == "csx")
            {
                // csf/csx content uses a separate player page from streaming media.
                strServerUrl = "playcsf.aspx?url=" + Server.UrlEncode(strServerUrl);
            }
            else
            {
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
                        if (CurrentUserType == "ElhStudent")
                        {
                        }
                    }
                }

                // The setting holds substrings separated by '|'; a missing key throws
                // NullReferenceException, and an empty segment, such as one left by a trailing
                // '|', matches every URL because IndexOf("") returns 0.
                string[] sites = ConfigurationManager.AppSettings["CoursewareLocationString"].ToString().Split('|');


                bool t = false;

                // Any match sets the flag, and later segments cannot clear it.
                for (int i = 0; i < sites.Length; i++)
                {

                    if (strServerUrl.IndexOf(sites[i].ToString()) != -1)
                        t = true;

                }
                // Identifiers are appended only when the URL has no query string yet, so an
                // existing '?' leaves it unchanged.
                if (t && strServerUrl.IndexOf("?") == -1)
                {
                    strServerUrl += string.Format("?username={0}&courseid={1}&userid={2}", WebSession.User.LoginName, strCourseID, WebSession.User.UserID);
                }

                // Only this exact location, compared in lowercase, is sent through the RedChannel
                // address.
                if (strServerUrl.ToLower() == "http://www.school.example/new_homepages/tongkao/tongkaofudao/tongkao.htm")
                {
                    string name = WebSession.User.LoginName;
                    string Url = "{0},{1},/new_homepages/tongkao/tongkaofudao/tongkao.htm";
                    string Base64URL;
                    Base64URL = string.Format(Url, DateTime.Now.ToLongDateString(), name);
                    string RedChannelUrl = ConfigurationManager.AppSettings["RedChannel"].ToString();
                    // The RedChannel setting is a format string whose {0} receives the encoded
                    // date, login name and path.
                    strServerUrl = string.Format(RedChannelUrl, WebUtility.RedChannelBase64Code(Base64URL));
                }


                // Ends the response, so strLogUrl is built only for the media and csf/csx
                // branches.
                Response.Redirect(strServerUrl);
            }
            strLogUrl = string.Format("{0}/WebLog/CourseWareLog/UserRequestLogBeginNew.aspx?CourseID={1}&CourseWareID={2}&ClassName={3}&CourseWareName={4}"
                , WebUtility.AppPath, strCourseID, strCourseWareID, Server.UrlEncode(strClassName), Server.UrlEncode(strCourseWareName));
        }
        else
        {
            throw new Exception("对不起，参数错误！");
        }
    }

    


}
