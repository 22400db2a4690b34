/*
 * Opens a site path as another user. It loads the path by the id query value and builds a user
 * from the type value: the anonymous user for 0, or the demo_student account for 1 with its school
 * information placed in the session. It wraps that user in a context holding one environment,
 * switches the admin's impersonated context to it, and redirects to the path's URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Oracle.DataAccess.Client;

using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.WebBase.Context;


public partial class Admin_Site_Personalization_Designer : BasePage
{
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[]{
                RequestParameter.CreateDefaultRequestParameter("id"),
                RequestParameter.CreateDefaultRequestParameter("type")
            };
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        Site_Config_PathLogic logic = new Site_Config_PathLogic();
        Site_Config_Path Path = logic.GetById(int.Parse(Request.QueryString["id"]));
        UserInfo user = null;
        // ToLowerInvariant throws when type is absent; any value other than 0 or 1 leaves user
        // null.
        switch (this.Request.QueryString["type"].ToLowerInvariant())
        {
            case "0":
                user = SecurityUtility.GetAnonymUser();
                break;
            case "1":
                UserInfoLogic userlogic = new UserInfoLogic();
                StudentBaseInfo stu = (StudentBaseInfo)userlogic.GetUserByLoginNameOrOSCN("demo_student");
                #region exam capacity fill
                StudentSchoolInfoLogic stuclogic = new StudentSchoolInfoLogic();
                // The session gets the student's school records with the first one selected, and
                // the role is rebuilt so both role codes equal the student's RoleCode.
                WebSession.StudentSchoolInfomationList = stuclogic.GetByStudentId(stu.StudentID);
                WebSession.CurrentStudentSchoolInfomationIndex = 0;
                stu.MapRole = new Role();
                stu.MapRole.RoleMapCode = stu.MapRole.RoleCode = stu.RoleCode;
                #endregion
                user = stu;

                break;
            default:
                break;
        }

        TALRENIX.LMS.WebBase.Context.IUserContext userContext = null;
        // ID 0 is the all-environments choice, so the second entry of the admin's environments is
        // used instead, which requires at least two entries.
        if (TALRENIX.LMS.WebBase.Context.AdminContext.CurrentUserContext.CurrentEnvironment.ID == 0)
        {
            userContext = new TALRENIX.LMS.WebBase.Context.UserContext(user, new IEnvironment[] { TALRENIX.LMS.WebBase.Context.AdminContext.CurrentUserContext.Environments[1] });
        }
        else
        {
            userContext = new TALRENIX.LMS.WebBase.Context.UserContext(user, new IEnvironment[] { TALRENIX.LMS.WebBase.Context.AdminContext.CurrentUserContext.CurrentEnvironment });
        }

        // Must come before the redirect, because Response.Redirect ends the current response.
        AdminContext.SwitchImpersonUserContext(userContext);
        Response.Redirect(Path.Path);

    }
}
