using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.WebBase;

public partial class Inquiry_Controls_interface : System.Web.UI.UserControl
{
    public string UserType
    {
        get
        {
            if (ViewState["UserType"] == null)
            {
                ViewState["UserType"] = "student";
            }
            return ViewState["UserType"].ToString();
        }
        set
        {
            // Lower-cased, so "Student" or "TEACHER" still match the comparisons in Page_Load.
            ViewState["UserType"] = value.ToLower();
        }
    }

    public string UserName
    {
        get
        {
            // A null or empty value falls back to the client address.
            if (ViewState["UserName"] == null ||string.IsNullOrEmpty(ViewState["UserName"].ToString()))
            {
                ViewState["UserName"] = GetUserName();
            }
            return ViewState["UserName"].ToString();
        }
        set
        {
            ViewState["UserName"] = value;
        }
    }

    public string RedirectUrl
    {
        get
        {
            if (ViewState["RedirectUrl"] == null)
            {
                ViewState["RedirectUrl"] = "";
            }
            return ViewState["RedirectUrl"].ToString();
        }
        set
        {
            ViewState["RedirectUrl"] = value;
        }
    }

    private string GetUserName()
    {
        return Request.UserHostAddress;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (UserContext.IsExistUserContext)
        {
            // Response.Redirect with one argument ends the request, so an existing user never gets
            // a stub identity.
            Response.Redirect(RedirectUrl);
        }
      
        if (UserType == "student")
        {
            StudentBaseInfo studentInfo = new StudentBaseInfo();
            // Uses the client address directly, not the UserName property.
            studentInfo.LoginName = string.Format("InquiryUnknow:{0}",GetUserName());
            studentInfo.UserType = UserTypeEnum.Student;
            WebSession.Student = studentInfo;
            WebSession.CurrentUserType = UserTypeEnum.Student;
        }
        else if (UserType == "teacher")
        {
            TeacherBaseInfo teacherInfo = new TeacherBaseInfo();
            teacherInfo.LoginName = "后台管理用户模拟教师用户";
            teacherInfo.UserType = UserTypeEnum.Teacher;
            teacherInfo.UserRoleCode = "03";
            WebSession.Teacher = teacherInfo;
            WebSession.CurrentUserType = UserTypeEnum.Teacher;
        }
        // For any UserType other than student or teacher, the session is left as it was and only
        // the redirect happens.
        Response.Redirect(RedirectUrl);
    }
}
