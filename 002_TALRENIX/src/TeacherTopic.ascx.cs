/*
 * Lists student questions to a thesis teacher within one writing batch, and lets the teacher reply
 * to them or mark checked ones as not to be replied. On first load the university list is filled
 * and the handlers then run as a chain: a university change refills the batches, a batch change
 * refills the theme and student filters and the marks-issued flag, and then the grid is queried.
 * The teacher ID and that flag are kept in ViewState, and row binding reads the flag, so the batch
 * handler must run before any grid binding.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 选题评阅评语：所选写作批次中学生向教师的提问（按论题、学生、回复状态查询），回复（Message.aspx）或设为暂不回复
/// </summary>
public partial class TeacherCenter_Thesis_TeacherTopic : System.Web.UI.UserControl
{
    TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();

    //集团函授站指导老师ID
    protected int strTeacherID
    {
        get { return (int)this.ViewState["TeacherID"]; }
        // The setter stores the ID returned by GetOracleTeacherID, not the assigned value, so
        // reading the property back can give a different number.
        set { this.ViewState["TeacherID"] = m_TeacherLogic.GetOracleTeacherID(value); }
    }

    /// <summary>
    /// 批次已发布成绩：不再回复
    /// </summary>
    protected bool isMarkIssue
    {
        // The unboxing cast throws if this is read before the batch handler has set it.
        get { return (bool)this.ViewState["IsMarkIssue"]; }
        set { this.ViewState["IsMarkIssue"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            strTeacherID = WebSession.Teacher.TeacherID;
            BasePage.SetDropDownList(m_TeacherLogic.getUniversitys(strTeacherID), UniversityCodeList, "name", "universitycode", false);
            // Calling the handler directly runs the whole chain down to the grid query.
            UniversityCodeList_SelectedIndexChanged(sender, e);
        }
    }

    /// <summary>
    /// 院校切换：已发布选题结果的写作批次，回复后返回的批次（index.aspx?id=4&amp;writebatchid=）优先
    /// </summary>
    protected void UniversityCodeList_SelectedIndexChanged(object sender, EventArgs e)
    {
        Hashtable l_htCondition = new Hashtable();
        l_htCondition.Add("UniversityCode", UniversityCodeList.SelectedValue);
        DataView l_dvBatch = m_TeacherLogic.GetThesisBatch(l_htCondition).DefaultView;
        // Only batches whose isselectedresultissue is '1' are offered.
        l_dvBatch.RowFilter = "isselectedresultissue='1'";
        BasePage.SetDropDownList(l_dvBatch.ToTable(), dropWriteBatchid, "batchcode", "writebatchid", false);
        // The batch stored in Session is preselected only if it survived the filter; otherwise the
        // first item stays selected.
        if (dropWriteBatchid.Items.FindByValue(Convert.ToString(Session["writebatchid"])) != null)
        {
            dropWriteBatchid.SelectedValue = Convert.ToString(Session["writebatchid"]);
        }
        dropWriteBatchid_SelectedIndexChanged(sender, e);
    }

    /// <summary>
    /// 写作批次切换：教师在批次中的论题和学生
    /// </summary>
    protected void dropWriteBatchid_SelectedIndexChanged(object sender, EventArgs e)
    {
        Hashtable l_htSearch = new Hashtable();
        // With no batch listed the selection is empty and "0" is sent instead.
        l_htSearch.Add("WriteBatchID", dropWriteBatchid.SelectedValue == "" ? "0" : dropWriteBatchid.SelectedValue);
        l_htSearch.Add("TeacherID", strTeacherID);
        BasePage.SetDropDownList(m_TeacherLogic.GetTopicTheme(l_htSearch), dropThemeId, "title", "themeid", true);
        BasePage.SetDropDownList(m_TeacherLogic.GetTopicStudent(l_htSearch), dropStudentCode, "realname", "studentcode", true);
        isMarkIssue = m_TeacherLogic.GetBatchIsMarkIssue(l_htSearch["WriteBatchID"].ToString());
        btnNoReply.Visible = !isMarkIssue;
        btnQuery_Click(sender, e);
    }

    protected void btnQuery_Click(object sender, EventArgs e)
    {
        Hashtable l_htSearch = new Hashtable();
        l_htSearch.Add("TeacherID", strTeacherID);
        l_htSearch.Add("WriteBatchID", dropWriteBatchid.SelectedValue == "" ? "0" : dropWriteBatchid.SelectedValue);
        l_htSearch.Add("StudentCode", dropStudentCode.SelectedValue);
        l_htSearch.Add("ThemeID", dropThemeId.SelectedValue);
        l_htSearch.Add("TeacherReplyState", dropReplyState.SelectedValue);
        GridView1.DataSource = m_TeacherLogic.GetTeacherTopic(l_htSearch);
        GridView1.DataBind();
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //未回复的提问可以回复，回复后返回本页
            string l_sState = e.Row.Cells[7].Text;
            // Cell 7 is read before it is replaced by display text below; a reply link appears
            // when the state is not "1" and marks are not yet issued.
            if (l_sState != "1" && !isMarkIssue)
            {
                e.Row.Cells[8].Text = BasePage.SetViewMessage("topicid=" + ((Label)e.Row.FindControl("topicid")).Text + "&ren=teacher&state=reply&writebatchid="
                    + dropWriteBatchid.SelectedValue, "回复", "update", true);
            }
            // Maps codes 0, 1 and 2 to display labels and shows any other value unchanged.
            e.Row.Cells[7].Text = l_sState == "0" ? "等待回复" : l_sState == "1" ? "已回复" : l_sState == "2" ? "暂不回复" : l_sState;
        }
    }

    /// <summary>
    /// 选中的提问设为暂不回复
    /// </summary>
    protected void btnNoReply_Click(object sender, EventArgs e)
    {
        string l_sTopicids = "";
        foreach (GridViewRow l_Row in GridView1.Rows)
        {
            if (((CheckBox)l_Row.FindControl("chkSelect")).Checked)
            {
                // Checked IDs are joined with "/", so rows 12 and 15 give "12/15".
                l_sTopicids += (l_sTopicids == "" ? "" : "/") + ((Label)l_Row.FindControl("topicid")).Text;
            }
        }
        // When nothing is checked nothing is sent, but the grid is still re-queried.
        if (l_sTopicids != "")
        {
            Hashtable l_htTopic = new Hashtable();
            l_htTopic.Add("Topicids", l_sTopicids);
            m_TeacherLogic.SetNoReplyTopic(l_htTopic);
        }
        btnQuery_Click(sender, e);
    }
}
