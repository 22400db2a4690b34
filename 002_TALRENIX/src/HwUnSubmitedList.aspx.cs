/*
 * Lists the current student's offline homework that has not been submitted yet. The list is loaded
 * from Tb_r_StudentJobRecordDataAccess and bound once, on the first GET. Helpers let the grid look
 * up course names and whether submission is still open.
 */
#region Using Directives

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;

using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.DataAccess.SQLServer.OfflineHw;
using TALRENIX.LMS.WebBase;


#endregion

/// <summary>
/// 未提交的作业列表
/// </summary>
public partial class StudentCenter_OfflineHw_HwUnSubmitedList : System.Web.UI.Page
{
    /// <summary>
    /// 学号
    /// </summary>
    public string StudentCode
    {
        get
        {
            // Filled from the session on first read and then kept in ViewState, so a value set
            // during the page's life takes precedence over the session.
            if (ViewState["StudentCode"] == null)
            {
                ViewState["StudentCode"] = WebSession.StudentSchoolInfomation.StudentCode;
            }
            return ViewState["StudentCode"].ToString();
        }
        set
        {
            ViewState["StudentCode"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Tb_r_StudentJobRecordDataAccess dac = new Tb_r_StudentJobRecordDataAccess();
            List<HomeworkForStudent> offlineJobList = dac.GetUnSubmitedJobListByStudent(WebSession.StudentSchoolInfomation.StudentCode);
            gv_UnSubmitedOfflineJob.DataSource = offlineJobList;
            gv_UnSubmitedOfflineJob.DataBind();
        }

    }

    /// <summary>
    /// 根据课程Id获取课程名
    /// </summary>
    /// <param name="courseId"></param>
    /// <returns></returns>
    protected string GetCourseNameById(int courseId)
    {
        Tb_e_CourseLogic tb_e_CourseLogic = new Tb_e_CourseLogic();
        return tb_e_CourseLogic.GetCourseNameByCourseID(courseId)    ;
    }

    /// <summary>
    /// 获取是否可以提交
    /// </summary>
    /// <param name="StudentHomework"></param>
    /// <param name="HomeworkInfo"></param>
    /// <returns></returns>
    protected bool GetEnableSubmit(Tb_r_StudentJobRecord StudentHomework, Tb_e_OffLineJob HomeworkInfo)
    {
        // Open only while EndDate is in the future and platform submission is on. Because && binds
        // tighter than ||, the inner test is true when there is no record or the record's status
        // is "01"; a record in "02", for example, returns false.
        if (HomeworkInfo.EndDate > DateTime.Now && HomeworkInfo.PlatformSubmit == 1)
        {
            if (StudentHomework != null && StudentHomework.Status == "01" || StudentHomework == null)
            {
                return true;
            }
        }
        return false;
    }
}
