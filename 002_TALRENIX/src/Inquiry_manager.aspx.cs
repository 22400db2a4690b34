/*
 * Connects the questionnaire manager control to the logged-in teacher. It passes ReturnUrl on only
 * when it looks like a local path, and gives the control a permission rule for a questionnaire
 * object. The rule lets the creator through by login name. Anyone else needs rights on at least
 * one course the questionnaire is attached to, or the rule throws
 * TeacherCourseNotAuthorizedException.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.TeacherCourse.Exceptions;

public class Inquiry_manager : System.Web.UI.Page
{
    protected Content Content1;
    protected TeacherCenter_Inquiry_Controls_Manager Manager1;

    private TeacherCourseLogic teacherCourseLogic = new TeacherCourseLogic();

    /// <summary>
    /// 判断当前登录用户 是否有权修改该问卷调查(考虑到发布课程权限被收回的情况)
    /// </summary>
    /// <param name="courseId">课程id</param>
    /// <returns>false:没有课程权限,true:有课程权限</returns>
    private bool TeacherCourseAuth(int courseId)
    {
        // IsValidCourse yields an integer; 0 maps to false and any other value, negative included,
        // maps to true.
        return teacherCourseLogic.IsValidCourse(WebSession.Teacher.TeacherID, courseId) == 0 ? false : true;
    }

    private static bool IsLocalUrl(string url)
    {
        if (string.IsNullOrEmpty(url)) return false;
        string u = url.Trim();
        Uri abs;
        // Refuses blank text, a leading //, /\ or \, and any tab, CR or LF. What remains passes if
        // it starts with / or does not parse as an absolute URI, so a/b.aspx passes and a full
        // scheme URI fails.
        return u.Length > 0 && !u.StartsWith("//") && !u.StartsWith("/\\") && !u.StartsWith("\\")
            && u.IndexOfAny(new char[] { '\t', '\r', '\n' }) < 0
            && (u.StartsWith("/") || !Uri.TryCreate(u, UriKind.Absolute, out abs));
    }


    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        //设置跳转登录后返回此页面
        Manager1.RedirectUrl = !IsLocalUrl(Request["ReturnUrl"]) ? "" : Request["ReturnUrl"].Replace('&', '|');
        //设置权限检查规则
        Manager1.PowerRule = (obj, ex) =>
        {
            Tb_e_Query tb = (Tb_e_Query)obj;
            if (tb.CreateMan != WebSession.Teacher.LoginName)  //如果不是课程创建人
            {
                ManagerForQuery_Course manager = new ManagerForQuery_Course();
                manager.Manager = tb;
                tb_e_courseAdapter[] courseItems = (tb_e_courseAdapter[])manager.GetAllMembers(null);  //取出问卷调查相对应的课程
                bool isExits = false;
                // The loop stops at the first authorized course; an empty course array leaves
                // isExits false, so the rule throws.
                for (int i = 0; i < courseItems.Length; i++)
                {
                    if (TeacherCourseAuth((int)courseItems[i].KeyValue))  //如果有课程权限
                    {
                        isExits = true;
                        break;
                    }
                }
                if (!isExits)  //如果没有课程权限
                {
                    throw new TeacherCourseNotAuthorizedException("你没有操作该问卷调查的课程权限！<br />请将此问卷调查发布到相应课程后继续。");
                }
            }
        };
    }
}
