/*
 * Deletes calendar entries named in the calendarid query value for the signed-in user and shows
 * the outcome in lblTip. A missing value becomes "0", which is treated as nothing selected.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;


public partial class Calendar_CalendarDelete : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // "0" stands for nothing selected and is kept when the query value is absent.
        string calendarids = "0";
        if (Request.QueryString["calendarid"] != null)
        {
            calendarids = Request.QueryString["calendarid"].ToString();
        }
        DeleteCalendar(calendarids);
    }
    /// <summary>
    /// 删除选中的日程
    /// </summary>
    private void DeleteCalendar(string calendarid)
    {
        bool cj = false;
        string calendarIDs = calendarid;
        // An empty value or "0" skips the delete and shows the nothing-selected message.
        if (!(calendarIDs.Length == 0 || calendarIDs == "0"))
        {
            cj = true;
        }
        //获取选中的日程的编号
        if (cj)
        {
            // Drops the final character before the delete call. For example, "3,7," is sent as
            // "3,7".
            calendarIDs = calendarIDs.Substring(0, calendarIDs.Length - 1);

            CalendarLogic dal = new CalendarLogic();
            // The current user's ID is passed with the IDs. Any positive return counts as success,
            // and zero or less shows the failure text.
            int returnvalue = dal.DeleteCalendar(calendarIDs.ToString(), WebSession.User.UserID.ToString());
            if (returnvalue>0)
            {
                lblTip.Text = "删除成功";
            }
            else
            {
                lblTip.Text = "删除失败！";
            }
        }
        else
        {
            lblTip.Text = "没有选中要删除的信息";
        }
    }
}
