/*
 * Shows an offline homework job for marking, with one view grouped by learning center and one by
 * speciality. Every request reads JobID from the query string, loads the job and its course to
 * cache the course and university names, writes a client script of operating-record scores, and
 * passes the job ID to both marking controls. When the job's data source returns the job, the
 * teacher's right to its course is checked. Link buttons switch the multi-view and refresh the
 * control they select.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.BusinessLogic.TeacherCourse.Exceptions;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessEntities.Course;

public partial class TeacherCenter_OfflineHw_Mark : BasePage
{
    #region
    protected void ObjectDataSourceTb_e_OffLineJob_Selected(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // The check uses the course of the job the data source actually returned.
        Tb_e_OffLineJob jobInfo = (Tb_e_OffLineJob)e.ReturnValue;
        TeacherCourseAuth(jobInfo.CourseID);
    }
    #endregion

    public TeacherCenter_OfflineHw_Mark()
    {
    }
    protected string TotalRowCount;
    private int downloadCount = 0;
    private int submitCount = 0;
    private int markCount = 0;
    private string strCourseName = string.Empty;
    private string strUniversityName = string.Empty;
    private string strJobID = string.Empty;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["JobID"] != null)
        {
            strJobID = Request.QueryString["JobID"].ToString();
        }
        this.ButtonNotify.PostBackUrl = string.Format("Notify.aspx?JobID={0}&NextOp=Return", strJobID);

        Tb_e_OffLineJobLogic TjobLogic = new Tb_e_OffLineJobLogic();
        Tb_e_OffLineJob tJob = TjobLogic.GetById(int.Parse(strJobID));
        int courseId = tJob.CourseID;
        strCourseName = GetCourseName(courseId);

        Tb_e_CourseLogic clogic = new Tb_e_CourseLogic();

        Tb_e_Course course = clogic.GetById(courseId);

        strUniversityName = GetUniversityName(course.UniversityCode);

        string vStr = string.Empty;
        string vCode = string.Empty;
        string vScore = string.Empty;
        // Fills a Scripting.Dictionary keyed by each record's code, with -1 as the value for a
        // record whose RecordsRead is 0. For example, an unread record gets '-1' and a read one
        // scored 85 gets '85'.
        vStr = "<script language=JavaScript>";
        vStr += " var d; d = new ActiveXObject(\"Scripting.Dictionary\");";

        OperatingRecordsLogic opLogic = new OperatingRecordsLogic();

        List<OperatingRecords> vOlist = opLogic.GetAll();

        for (int ii = 0; ii < vOlist.Count; ii++)
        {
            vCode = vOlist[ii].RecordsCode;
            if (vOlist[ii].RecordsRead == 0)
            {
                vScore = "-1";

            }
            else
            {
                vScore = vOlist[ii].RecordsScore.ToString();
            }
            vStr += "d.Add ('" + vCode + "', '" + vScore + "');";
        }

        vStr += "</script>";

        Response.Write(vStr);

        ViewState["Teacher"] = WebSession.Teacher;

        if (!IsPostBack)
        {
            showTab(1);// 默认按照学习中心选项卡显示
        }

        // Set on every request, not only the first, so both controls have the job ID during
        // postback events too.
        MarkByLCenter1.JobID = int.Parse(strJobID);
        MarkBySpeciality1.JobID = int.Parse(strJobID);
    }
    protected string GetHomeworkFile(int courseId,
        DateTime homeworkDate, string fileName)
    {
        // Joins the base path, the course ID, the date as yyyyMMdd and the file name with slashes;
        // course 12 and file a.doc give base + "12/" + the eight-digit date + "/a.doc".
        return WebUtility.OfflineHwAttachementVisitPath
            + courseId.ToString() + "/" + homeworkDate.ToString("yyyyMMdd") + "/" + fileName;
    }
    private void TeacherCourseAuth(int courseId)
    {
        TeacherCourseLogic tcLogic = new TeacherCourseLogic();
        // A result of 0 means the teacher is not authorized, and the exception stops the request;
        // any other value lets it continue.
        if (tcLogic.IsValidCourse(WebSession.Teacher.TeacherID, courseId) == 0)
        {
            throw new TeacherCourseNotAuthorizedException(courseId);
        }
    }
    protected void ButtonClose_Click(object sender, EventArgs e)
    {
        JsUtility.CloseWindow(this.Page);
    }
    protected string GetCourseName(int courseId)
    {
        Tb_e_CourseLogic cLogic = new Tb_e_CourseLogic();
        return cLogic.GetCourseNameByCourseID(courseId);
    }
    protected string GetUniversityName(string universityCode)
    {
        UniversityLogic uLogic = new UniversityLogic();
        return uLogic.GetNameByCode(universityCode);
    }
    protected void gw_Export_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Every data row's third cell is replaced with the course name cached in Page_Load,
            // since all rows belong to the one job's course.
            e.Row.Cells[2].Text = strCourseName;
        }
    }
    protected string GetUniversityNameByCode(string universitycode)
    {
        UniversityLogic uLogic = new UniversityLogic();
        return uLogic.GetNameByCode(universitycode);
    }
    protected string getLcenterNameBycode(string Lcentercode)
    {
        LearningCenterLogic learningCenterBll = new LearningCenterLogic();
        return learningCenterBll.GetNameById(Lcentercode);
    }
    protected void ActiveMultiViewByViewIndex(object sender, EventArgs e)
    {
        int index = 0;
        // lbtnLCenter selects view 1 and lbtnSpeciality view 0, and each refreshes its control
        // first. Any other ID falls to view 0 without a refresh, and a sender that is not a
        // LinkButton makes the cast throw.
        switch (((LinkButton)sender).ID.ToLower())
        {
            case "lbtnlcenter":
                index = 1;
                this.MarkByLCenter1.RefreshPage();
                break;

            case "lbtnspeciality":
                index = 0;
                this.MarkBySpeciality1.RefreshPage();
                break;
            default: break;
        }
        this.MultiView1.ActiveViewIndex = index;
        showTab(index);
    }
    /// <summary>
    /// 显示选项卡
    /// </summary>
    private void showTab(int iTab)
    {
        // Index 1 highlights the learning center link and 0 the speciality link, matching the view
        // indexes chosen in ActiveMultiViewByViewIndex.
        lbtnLCenter.CssClass = (iTab == 1) ? "myCourseNavOver" : "myCourseNavOut";
        lbtnSpeciality.CssClass = (iTab == 0) ? "myCourseNavOver" : "myCourseNavOut";
    }
    public override void VerifyRenderingInServerForm(Control control)
    {
        // Each check calls the base verification unless the control's type equals that grid's
        // type. A control therefore skips it only when its type matches all four export and error
        // grids.
        if (!control.GetType().Equals(MarkByLCenter1.GridView_Export.GetType()))
            base.VerifyRenderingInServerForm(control);

        if (!control.GetType().Equals(MarkByLCenter1.GridView_Error.GetType()))
            base.VerifyRenderingInServerForm(control);

        if (!control.GetType().Equals(MarkBySpeciality1.GridView_Export.GetType()))
            base.VerifyRenderingInServerForm(control);

        if (!control.GetType().Equals(MarkBySpeciality1.GridView_Error.GetType()))
            base.VerifyRenderingInServerForm(control);
    }
}
