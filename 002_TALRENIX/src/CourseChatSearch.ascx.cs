/*
 * Lists the chat plans that match a Filter held in view state, one page at a time. OnInit hands
 * the grid and QueryData to the pager, which calls QueryData for each page it shows, and setting
 * Filter makes the pager start again from page one.
 */
using System;
using System.Collections;
using System.Web.UI;
using TALRENIX.LMS.BusinessLogic.Chat;
using TALRENIX.LMS.Controls.Public;

/// <summary>
/// 教师查询到的答疑计划（符合 Filter 的），分页列出，每条可查看、修改
/// </summary>
public partial class TeacherCenter_Chat_Manage_Controls_CourseChatSearch : System.Web.UI.UserControl
{
    private static readonly Tb_e_ChatPlanLogic chatPlanLogic = new Tb_e_ChatPlanLogic();

    /// <summary>
    /// 答疑计划的过滤条件，每项以 and 开头；设置后从第一页重新查询
    /// </summary>
    public string Filter
    {
        get { return (string)ViewState["Filter"] ?? ""; }
        set
        {
            ViewState["Filter"] = value;
            PageSet1.QueryChange();
        }
    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        PageSet1.pageInit(gvChatPlan, QueryData);
    }

    private IList QueryData(int pageIndex, int pageSize, out int total)
    {
        // Turns the pager's 1-based page into a row offset, so page 3 with 10 rows per page starts
        // at row 20.
        return new PageDataSourceProvider(chatPlanLogic.GetPagedList((pageIndex - 1) * pageSize, pageSize, "", Filter, out total), pageIndex, pageSize).PageDataSource;
    }
}
