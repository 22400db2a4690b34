/*
 * Lists the students' submissions for one offline job in a grid paged by PageSet1, filtered by
 * learning center, user and query type. The teacher can export all matching rows or save typed
 * scores in bulk. PageSet1 calls QueryData with a 1-based page number, which GetList turns into a
 * row offset for the paged query and the matching row count. The learning-center dropdown is built
 * from the job's course and the current teacher, and its name box narrows it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 按学习中心评阅离线作业：查询学生作业、逐份评阅（MarkDetail）、批量评分、导出成绩
/// </summary>
public partial class TeacherCenter_OfflineHw_Controls_MarkByLCenter : System.Web.UI.UserControl
{
    /// <summary>
    /// 离线作业编号
    /// </summary>
    public int JobID
    {
        // An unset JobID reads as 0, and that 0 is stored.
        get { if (ViewState["JobID"] == null) { ViewState["JobID"] = 0; } return (int)ViewState["JobID"]; }
        set { ViewState["JobID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // This is registered on every request, postbacks included, so paging and search can call
        // back into QueryData.
        PageSet1.pageInit(GridViewList, QueryData);
        if (!IsPostBack)
        {
            InitLcenter("");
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

    private void InitLcenter(string lCenterName)
    {
        int courseId = new Tb_e_OffLineJobLogic().GetById(JobID).CourseID;
        ddlLCenter.DataSource = new LearningCenterLogic().GetLCenterListByName(lCenterName, courseId, WebSession.Teacher.TeacherID);
        ddlLCenter.DataTextField = "LcenterName";
        ddlLCenter.DataValueField = "LcenterCode";
        ddlLCenter.DataBind();
        // Added at index 0 after binding, so it comes first and is selected by default, with an
        // empty string as its value.
        ddlLCenter.Items.Insert(0, new ListItem("全部", ""));
    }

    private List<StudentHomework> GetList(int startRowIndex, int maximumRows, out int totalRecords)
    {
        Tb_r_StudentJobRecordLogic logic = new Tb_r_StudentJobRecordLogic();
        // int.Parse throws if either dropdown holds a non-numeric value.
        DownloadSubmitMarkQueryType queryType = (DownloadSubmitMarkQueryType)int.Parse(ddlQueryType.SelectedValue);
        int userQueryType = int.Parse(ddlUserQueryType.SelectedValue);
        List<StudentHomework> list = logic.GetStudentHomeworkPagedListByHomeworkAndUser(startRowIndex, maximumRows, "", JobID, queryType,
            userQueryType, txtUserInfo.Text, txtLCenterName.Text.Trim(), ddlLCenter.SelectedValue, WebSession.Teacher.TeacherID);
        totalRecords = logic.GetRowCount(JobID, queryType, userQueryType, txtUserInfo.Text, txtLCenterName.Text.Trim(), ddlLCenter.SelectedValue, WebSession.Teacher.TeacherID);
        return list;
    }

    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        // Page 3 of size 20 starts at row (3 - 1) * 20 = 40.
        return GetList((pageIndex - 1) * pageSize, pageSize, out totalRecords);
    }

    protected string GetStudentFile(object fileName)
    {
        return ResolveUrl(WebUtility.OfflineHwStudentAnswerVisitPath + JobID.ToString() + "/" + fileName);
    }

    protected void txtLCenterName_TextChanged(object sender, EventArgs e)
    {
        // The name typed here also filters the query itself through GetList.
        InitLcenter(txtLCenterName.Text.Trim());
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
        // Starting at row 0 with int.MaxValue rows fetches every match, not just the page on
        // screen.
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
        // This runs after Mark has read the typed scores from GridViewList's rows.
        PageSet1.dataBind();
    }
}
