/*
 * Lists the students' submissions for one offline job in a grid paged by PageSet1, filtered by
 * recruit batch, level, speciality, user and query type. The teacher can export all matching rows
 * or save scores in bulk. The three checkbox lists are filled once from the university of the
 * job's course, found by loading the job and then the course. On each query the ticked values of
 * each list are joined into a comma-separated string. These strings and the other filters go to
 * both the paged list query and the row count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.DataAccess.SQLServer.Teaching;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 按批次、层次、专业评阅离线作业：查询学生作业、逐份评阅（MarkDetail）、批量评分、导出成绩
/// </summary>
public partial class TeacherCenter_OfflineHw_Controls_MarkBySpeciality : System.Web.UI.UserControl
{
    /// <summary>
    /// 离线作业编号
    /// </summary>
    public int JobID
    {
        // An unset JobID reads as 0, and that 0 is written back to ViewState.
        get { if (ViewState["JobID"] == null) { ViewState["JobID"] = 0; } return (int)ViewState["JobID"]; }
        set { ViewState["JobID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // This is registered on every request so paging and search postbacks reach QueryData. The
        // first query runs only on the initial load, after the lists are filled.
        PageSet1.pageInit(GridViewList, QueryData);
        if (!IsPostBack)
        {
            InitSpeciality();
            PageSet1.QueryChange();
        }
    }

    /// <summary>
    /// 重新查询（切换到本选项卡时）
    /// </summary>
    public void RefreshPage()
    {
        PageSet1.QueryChange();
    }

    /// <summary>
    /// 作业所属课程的高校下的批次、层次、专业
    /// </summary>
    private void InitSpeciality()
    {
        // Two lookups: the job gives the course ID, then the course gives the university code that
        // all three lists use.
        int courseId = new Tb_e_OffLineJobLogic().GetById(JobID).CourseID;
        string universityCode = new Tb_e_CourseLogic().GetById(courseId).UniversityCode;
        cblRecruitBatch.DataSource = new RecruitBatchLogic().GetByUniversity(universityCode);
        cblRecruitBatch.DataTextField = "BatchName";
        cblRecruitBatch.DataValueField = "RecruitBatchID";
        cblRecruitBatch.DataBind();
        cblLevel.DataSource = new LevelDataAccess().GetByUniversity(universityCode);
        cblLevel.DataTextField = "LevelName";
        cblLevel.DataValueField = "LevelID";
        cblLevel.DataBind();
        cblSpeciality.DataSource = new SpecialityLogic().GetByUniversity(universityCode);
        cblSpeciality.DataTextField = "SpecialityName";
        cblSpeciality.DataValueField = "SpecialityID";
        cblSpeciality.DataBind();
    }

    /// <summary>
    /// 选中项的值，以逗号分隔；未选为空串
    /// </summary>
    private static string GetSelectedIDs(CheckBoxList list)
    {
        List<string> ids = new List<string>();
        foreach (ListItem item in list.Items)
        {
            if (item.Selected)
            {
                ids.Add(item.Value);
            }
        }
        // Ticked values "3" and "8" give "3,8". With none ticked the array is empty and the result
        // is an empty string.
        return string.Join(",", ids.ToArray());
    }

    private List<StudentHomework> GetList(int startRowIndex, int maximumRows, out int totalRecords)
    {
        Tb_r_StudentJobRecordLogic logic = new Tb_r_StudentJobRecordLogic();
        DownloadSubmitMarkQueryType queryType = (DownloadSubmitMarkQueryType)int.Parse(ddlQueryType.SelectedValue);
        int userQueryType = int.Parse(ddlUserQueryType.SelectedValue);
        string recruitBatchIDs = GetSelectedIDs(cblRecruitBatch);
        string levelIDs = GetSelectedIDs(cblLevel);
        string specialityIDs = GetSelectedIDs(cblSpeciality);
        List<StudentHomework> list = logic.GetStudentHomeworkPagedListBySpeciality(startRowIndex, maximumRows, "", JobID, queryType,
            userQueryType, txtUserInfo.Text, recruitBatchIDs, levelIDs, specialityIDs, WebSession.Teacher.TeacherID);
        // The count uses the same filters as the list, so the pager's total matches the rows it
        // pages through.
        totalRecords = logic.GetRowCount(JobID, queryType, userQueryType, txtUserInfo.Text, recruitBatchIDs, levelIDs, specialityIDs, WebSession.Teacher.TeacherID);
        return list;
    }

    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        // Converts the pager's 1-based page to a row offset: page 2 of size 15 starts at row 15.
        return GetList((pageIndex - 1) * pageSize, pageSize, out totalRecords);
    }

    protected string GetStudentFile(object fileName)
    {
        // The URL is the answer visit path, then the job ID, a slash and the file name. ResolveUrl
        // maps a leading ~ to the application path.
        return ResolveUrl(WebUtility.OfflineHwStudentAnswerVisitPath + JobID.ToString() + "/" + fileName);
    }

    protected void ButtonSearch_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    /// <summary>
    /// 导出查询到的全部学生作业成绩
    /// </summary>
    protected void ButtonExport_Click(object sender, EventArgs e)
    {
        int totalRecords;
        // Row 0 with int.MaxValue rows returns every matching record for the export.
        GridView_Export.DataSource = GetList(0, int.MaxValue, out totalRecords);
        GridView_Export.DataBind();
        WebUtility.ExportToExcel("OfflineHwScore.xls", GridView_Export);
    }

    /// <summary>
    /// 批量评分：保存本页填写了成绩的作业，成绩不是数字的列在 GridView_Error 中
    /// </summary>
    protected void ButtonMark_Click(object sender, EventArgs e)
    {
        GridView_Error.DataSource = OfflineHwBatchMark.Mark(GridViewList, JobID);
        GridView_Error.DataBind();
        // This is called after Mark has read the typed scores from GridViewList.
        PageSet1.dataBind();
    }
}
