/*
 * Lists notices for the logged-in student, filtered by a title and a date range. The student's
 * UniversityCode, LcenterCode, LevelID, SpecialityID, RecruitBatchID and login name go into one
 * Hashtable together with the three filter boxes. That table is sent to either a university query
 * or an Lcenter query, depending on ddlMessageType. The grid is filled on the first request and
 * again on each Query click.
 */
using System;
using System.Data;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;

/*
 * 页面名称：系统公告-_列表
 */

public partial class StudentCenter_Notice_UniversityNoticeAll : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Marks both date boxes readonly in the rendered HTML, so users cannot type into them
            // directly.
            txtBeginDate.Attributes.Add("readonly", "");
            txtEndDate.Attributes.Add("readonly", "");

            GridViewDisplay(0);
        }
    }

    /// <summary>
    /// iRowNum is passed unchanged to either query, together with 1. Every caller in this class
    /// passes 0.
    /// </summary>
    private void GridViewDisplay(int iRowNum)
    {
        StudentSchoolInfo studentSchoolInfo = WebSession.StudentSchoolInfomation;
        System.Collections.Hashtable ht = new System.Collections.Hashtable();
        ht.Add("UniversityCode", studentSchoolInfo.UniversityCode);
        ht.Add("LcenterCode", studentSchoolInfo.LcenterCode);
        ht.Add("LevelID", studentSchoolInfo.LevelID);
        ht.Add("SpecialityID", studentSchoolInfo.SpecialityID);
        ht.Add("RecruitBatchCode", studentSchoolInfo.RecruitBatchID);
        ht.Add("LoginName", WebSession.User.LoginName);
        ht.Add("Title", txtTitle.Text);
        ht.Add("BeginDate", txtBeginDate.Text);
        ht.Add("EndDate", txtEndDate.Text);

        MessageLogic logic = new MessageLogic();
        DataTable dt = new DataTable();
        // Only the value "1" selects GetMessagesByUniversity. Any other selection uses
        // GetMessagesTopByLcenter.
        if (ddlMessageType.SelectedValue == "1")
        {
            //学校公告
            dt = logic.GetMessagesByUniversity(ht, iRowNum, 1);
        }
        else
        {
            //学习中心公告
            dt = logic.GetMessagesTopByLcenter(ht, iRowNum, 1);
        }

        gwNotices.DataSource = dt;
        gwNotices.DataBind();
    }
    protected void gwNotices_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            // A third cell holding "1" shows 已读 (read). Any other text, including an empty cell,
            // shows 未读 (unread) in red.
            if (e.Row.Cells[2].Text =="1")
            {
                e.Row.Cells[2].Text = "已读";
            }
            else
            {
                e.Row.Cells[2].Text = "<font color=red>未读</fong>";
            }
        }
    }
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        GridViewDisplay(0);
    }
    /// <summary>
    /// Returns 1 when the parsed date plus WebUtility.RecentDays is today or later, otherwise 0.
    /// For example, with RecentDays 3, a date three days ago gives 1 and a date four days ago gives
    /// 0. An unparseable string makes Convert.ToDateTime throw.
    /// </summary>
    protected int IsShowImg(string dt)
    {
        if (DateTime.Compare(System.Convert.ToDateTime(dt).AddDays(WebUtility.RecentDays), DateTime.Today) >= 0)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }
}
