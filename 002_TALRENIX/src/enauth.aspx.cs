/*
 * Redirects the signed-in user to an external training login, passing a hash built from fixed
 * school settings and query values. It acts only when the query string has keys; otherwise nothing
 * happens here.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class StudentCenter_CourseWare_enauth : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString.HasKeys())
        {
            string user_name = "";
            string school_code = "YOUR_SCHOOL_CODE";
            string key = "YOUR_SHARED_KEY";
            string course_code = "";
            string md5key="";
            if (Request.QueryString["user_name"] != null)
            {
                user_name = Request.QueryString["user_name"];
            }
            // A missing session user, or a user_name that differs from the session login other
            // than by case, ends the request with 403 before any redirect.
            if (TALRENIX.LMS.WebBase.WebSession.User == null || !string.Equals(user_name, TALRENIX.LMS.WebBase.WebSession.User.LoginName, StringComparison.OrdinalIgnoreCase))
            {
                Response.StatusCode = 403;
                return;
            }
            if (Request.QueryString["course_code"] != null)
            {
                course_code = Request.QueryString["course_code"];
            }
            if (Request.QueryString["key"] != null)
            {
                md5key = Request.QueryString["key"];
            }
            // The hash input is the concatenation in this exact order, including the incoming key
            // value; changing the order changes the hash.
            string account = school_code + user_name + course_code + key + md5key;
            string securitykey = TALRENIX.LMS.WebBase.SecurityUtility.MD5(account);
            string url = string.Format("http://training.partner.example/common/netinterfacelogin.jsf?user_name={0}&school_code={1}&course_code={2}&md5key={3}", user_name, school_code, course_code, securitykey);
            Response.Redirect(url);
        }
    }
}
