/*
 * Lists, for the logged-in teacher, the students whose self-proposed thesis topics are waiting for
 * review, each linked to AuditCustomTheme.aspx. Choosing a university reloads the writing batches
 * that have published topic results, and choosing a batch reloads the waiting count and the
 * student grid. Page_Load starts this chain once. The mapped teacher ID and the chosen review
 * stage are kept in view state, so later postbacks and GetAuditUrl read the same values.
 */
using System;
using System.Collections;
using System.Data;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 自拟题目审核：所选写作批次中教师名下等待审核的学生自拟题目，各转到审核页AuditCustomTheme
/// </summary>
public partial class TeacherCenter_Thesis_CustomTheme : System.Web.UI.UserControl
{
    TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();

    //集团函授站指导老师ID
    protected int strTeacherID
    {
        get { return (int)this.ViewState["TeacherID"]; }
        // The setter stores the ID returned by GetOracleTeacherID, not the value it is given.
        // Reading the property before it is set fails on the cast.
        set { this.ViewState["TeacherID"] = m_TeacherLogic.GetOracleTeacherID(value); }
    }

    /// <summary>
    /// 审核返回的评阅环节：当前评阅环节，没有时为批次的第一个环节
    /// </summary>
    protected string strWriteTacheID
    {
        get { return (string)this.ViewState["WriteTacheID"]; }
        set { this.ViewState["WriteTacheID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            strTeacherID = WebSession.Teacher.TeacherID;
            BasePage.SetDropDownList(m_TeacherLogic.getUniversitys(strTeacherID), UniversityCodeList, "name", "universitycode", false);
            // Calls the university handler directly so that the batch list and the grid are filled
            // on first load too.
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
        // Only batches whose isselectedresultissue column is '1' are offered.
        l_dvBatch.RowFilter = "isselectedresultissue='1'";
        BasePage.SetDropDownList(l_dvBatch.ToTable(), dropWriteBatchid, "batchcode", "writebatchid", false);
        dropWriteBatchid_SelectedIndexChanged(sender, e);
    }

    /// <summary>
    /// 写作批次切换：等待审核的自拟题目数及其学生
    /// </summary>
    protected void dropWriteBatchid_SelectedIndexChanged(object sender, EventArgs e)
    {
        lblWaitAuditNum.Text = "0";
        GridView1.DataSource = null;
        Hashtable l_htSearch = new Hashtable();
        l_htSearch.Add("WriteBatchID", dropWriteBatchid.SelectedValue);
        l_htSearch.Add("TeacherID", strTeacherID);
        // With no batch selected the table is empty, so the count stays 0 and the grid binds to
        // nothing. If the batch has no current stage, GetComposeCourse is asked instead, and the
        // first row of whichever table answers supplies writetacheid.
        DataTable l_dtTache = dropWriteBatchid.SelectedValue == "" ? new DataTable() : m_TeacherLogic.GetCurrentTache(dropWriteBatchid.SelectedValue);
        if (l_dtTache.Rows.Count == 0 && dropWriteBatchid.SelectedValue != "")
        {
            l_dtTache = m_TeacherLogic.GetComposeCourse(l_htSearch);
        }
        if (l_dtTache.Rows.Count > 0)
        {
            lblWaitAuditNum.Text = m_TeacherLogic.GetCustomThemeWaitAuditNum(l_htSearch).ToString();
            strWriteTacheID = l_dtTache.Rows[0]["writetacheid"].ToString();
            Hashtable l_htStudent = new Hashtable();
            l_htStudent.Add("writebatchid", dropWriteBatchid.SelectedValue);
            l_htStudent.Add("writetacheid", strWriteTacheID);
            l_htStudent.Add("themeid", "*");
            l_htStudent.Add("teacherid", strTeacherID);
            DataTable l_dtStudent = m_TeacherLogic.GetThemeTacheGrade(l_htStudent);
            if (l_dtStudent != null)
            {
                // Only rows in the waiting-for-review audit state are shown. A null table leaves
                // the grid with no data.
                l_dtStudent.DefaultView.RowFilter = "CustomThemeAuditState='等待审核'";
                GridView1.DataSource = l_dtStudent.DefaultView;
            }
        }
        GridView1.DataBind();
    }

    /// <summary>
    /// 审核页地址（其代码读取的查询参数）
    /// </summary>
    protected string GetAuditUrl(object l_oStudent)
    {
        DataRowView l_drStudent = (DataRowView)l_oStudent;
        // The student's name and code and the topic title are URL-encoded; the IDs are appended as
        // they are.
        return "AuditCustomTheme.aspx?realname=" + Server.UrlEncode(l_drStudent["realname"].ToString())
            + "&studentcode=" + Server.UrlEncode(l_drStudent["studentcode"].ToString())
            + "&themename=" + Server.UrlEncode(l_drStudent["title"].ToString()) + "&themeid=" + l_drStudent["themeid"]
            + "&writebatchid=" + dropWriteBatchid.SelectedValue + "&writetacheid=" + strWriteTacheID
            + "&UniversityCode=" + UniversityCodeList.SelectedValue;
    }
}
