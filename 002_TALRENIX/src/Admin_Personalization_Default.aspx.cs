/*
 * Prepares the personalization admin page by making the administrator act as a fixed student
 * account inside one of their environments, then lists paths in a grid. Page_Load stops with an
 * exception when the administrator has only one environment and warns when the current environment
 * ID is 0. It then loads the student, resets the session's school-info index and list, and
 * switches the admin context to a user context built for a single environment. That switch runs on
 * every request, but the grid is bound only on the first load. The row handler turns the status
 * code in column 3 into a readable label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Personalization;
using TALRENIX.LMS.BusinessEntities.Personalization;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessEntities.Security;


public class Admin_Personalization_Default : System.Web.UI.Page
{
    protected Content Content1;
    protected GridView gv_Paths;
    protected Label lblRowNum;

    protected void Page_Load(object sender, EventArgs e)
    {

        // With exactly one environment the page stops here; the branch below reads Environments[1]
        // when the current ID is 0.
        if (AdminContext.CurrentUserContext.Environments.Length == 1)
        {
            throw new Exception("请先完成角色环境分配后进行此项操作！");
        }
        if (AdminContext.CurrentUserContext.CurrentEnvironment.ID == 0)
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("注意：您当前的环境为“全部”！在此基础上进行个性化设置将会把所有环境的个性化设置为统一样式！如果有单独的环境设置，此操作将会覆盖之前设置！", this.Page);
        }

        //模拟学员登录
        UserInfoLogic log = new UserInfoLogic();
        // The looked-up user is cast to StudentBaseInfo, so a non-student account with this login
        // name throws InvalidCastException here.
        StudentBaseInfo u = (StudentBaseInfo)log.GetUserByLoginNameOrOSCN("sample_student");
        // Both RoleCode and RoleMapCode of the mapped role take the student's own RoleCode.
        u.MapRole = new Role { RoleCode = u.RoleCode, RoleMapCode = u.RoleCode };
        // The index is reset to 0 before the list is replaced, so it points at the first
        // school-info entry of the new list.
        WebSession.CurrentStudentSchoolInfomationIndex = 0;
        StudentSchoolInfoLogic logSSInfo = new StudentSchoolInfoLogic();
        WebSession.StudentSchoolInfomationList = logSSInfo.GetByStudentId(u.StudentID);

        IUserContext uu = null;
        // When ID is 0 the context uses Environments[1], the entry after index 0; otherwise it
        // uses the current environment.
        if (AdminContext.CurrentUserContext.CurrentEnvironment.ID == 0)
        {
            uu = new UserContext(u, new IEnvironment[] { AdminContext.CurrentUserContext.Environments[1] });
        }
        else
        {
            uu = new UserContext(u, new IEnvironment[] { AdminContext.CurrentUserContext.CurrentEnvironment });
        }
        // This runs on postbacks too, so the impersonated context is rebuilt on every request.
        AdminContext.SwitchImpersonUserContext(uu);
        if (!IsPostBack)
        {
            gvPathsBander();
        }

    }

    private void gvPathsBander()
    {
        PathLogic log = new PathLogic();
        this.gv_Paths.DataSource = log.GetPathList(1);
        // DataKeyNames is set before DataBind so each row records its PathID key.
        this.gv_Paths.DataKeyNames = new string[] { "PathID" };
        this.gv_Paths.DataBind();
    }
    protected void gv_Paths_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Only "-1", "0" and "1" are mapped to their three labels. Any other text, including
            // an empty cell, throws ArgumentException and aborts the whole bind.
            switch (e.Row.Cells[3].Text)
            {
                case "-1":
                    e.Row.Cells[3].Text = "删除";
                    break;
                case "0":
                    e.Row.Cells[3].Text = "未启用";
                    break;
                case "1":
                    e.Row.Cells[3].Text = "启用";
                    break;
                default:
                    throw new ArgumentException("Cells[3]的值超出了参数范围");
            }
        }
    }
}
