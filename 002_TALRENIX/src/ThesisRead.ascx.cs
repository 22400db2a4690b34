/*
 * Drives a chain of lists: university, then writing batch, then review stage, then the teacher's
 * themes in GridView1. Each change handler refills its own list and then calls the next handler
 * directly, so changing any list refreshes everything below it. GridView2 shows pending draft
 * counts for the chosen batch. The first request starts the whole chain from Page_Load. The
 * converted teacher ID is kept in ViewState, so it survives postbacks.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 论文评阅：所选写作批次当前评阅环节中教师的论题及其稿件数（每个论题转到该环节的评阅学生列表ThesisTacheGrade），各环节待批阅稿件数
/// </summary>
public partial class TeacherCenter_Thesis_ThesisRead : System.Web.UI.UserControl
{
    TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();

    //集团函授站指导老师ID
    protected int strTeacherID
    {
        // The getter unboxes the ViewState value. It works only after Page_Load has stored it on
        // the first request.
        get { return (int)this.ViewState["TeacherID"]; }
        // The setter stores the ID returned by GetOracleTeacherID, not the value assigned, so
        // reads return the converted ID.
        set { this.ViewState["TeacherID"] = m_TeacherLogic.GetOracleTeacherID(value); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            strTeacherID = WebSession.Teacher.TeacherID;
            BasePage.SetDropDownList(m_TeacherLogic.getUniversitys(strTeacherID), UniversityCodeList, "name", "universitycode", false);
            // Filling a list in code raises no SelectedIndexChanged event, so the handler is
            // called by hand to fill the lists below.
            UniversityCodeList_SelectedIndexChanged(sender, e);
        }
    }

    /// <summary>
    /// 院校切换：已发布选题结果的写作批次
    /// </summary>
    protected void UniversityCodeList_SelectedIndexChanged(object sender, EventArgs e)
    {
        Hashtable l_htCondition = new Hashtable();
        l_htCondition.Add("UniversityCode", UniversityCodeList.SelectedValue);
        DataView l_dvBatch = m_TeacherLogic.GetThesisBatch(l_htCondition).DefaultView;
        // Only batches flagged '1' for a published selection result are offered.
        l_dvBatch.RowFilter = "isselectedresultissue='1'";
        BasePage.SetDropDownList(l_dvBatch.ToTable(), dropWriteBatchid, "batchcode", "writebatchid", false);
        dropWriteBatchid_SelectedIndexChanged(sender, e);
    }

    /// <summary>
    /// 写作批次切换：处于评阅时间内的环节，各环节待批阅稿件数
    /// </summary>
    protected void dropWriteBatchid_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Both the stage list and GridView2 are cleared first. If no batch is selected, binding
        // null empties GridView2 and the stage handler then empties GridView1.
        dropWriteTacheid.Items.Clear();
        GridView2.DataSource = null;
        if (dropWriteBatchid.SelectedValue != "")
        {
            BasePage.SetDropDownList(m_TeacherLogic.GetCurrentTache(dropWriteBatchid.SelectedValue), dropWriteTacheid, "tachename", "writetacheid", false);
            GridView2.DataSource = m_TeacherLogic.GetWaitReadWriteCountNum(dropWriteBatchid.SelectedValue, strTeacherID);
        }
        GridView2.DataBind();
        // The call is made even when no batch is selected, so the theme grid is cleared too.
        dropWriteTacheid_SelectedIndexChanged(sender, e);
    }

    /// <summary>
    /// 评阅环节切换：教师在该环节的论题
    /// </summary>
    protected void dropWriteTacheid_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridView1.DataSource = null;
        if (dropWriteTacheid.SelectedValue != "")
        {
            Hashtable l_htSearch = new Hashtable();
            l_htSearch.Add("WriteBatchID", dropWriteBatchid.SelectedValue);
            l_htSearch.Add("WriteTacheID", dropWriteTacheid.SelectedValue);
            l_htSearch.Add("TeacherID", strTeacherID);
            ((HyperLinkField)GridView1.Columns[0]).DataNavigateUrlFormatString = "ThesisTacheGrade.aspx?writebatchid=" + dropWriteBatchid.SelectedValue
                + "&writetacheid=" + dropWriteTacheid.SelectedValue + "&themeid={0}&universitycode=" + UniversityCodeList.SelectedValue;
            GridView1.DataSource = m_TeacherLogic.GetBatchTheme(l_htSearch);
        }
        GridView1.DataBind();
    }
}
