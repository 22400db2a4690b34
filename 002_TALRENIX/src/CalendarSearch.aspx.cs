/*
 * Builds a calendar search for the signed-in user and shows the matches in a paged grid. The
 * period chosen in ddlBeginTime becomes a begin and end date string. That range, the time filter,
 * the title text and the search type go into a Hashtable for CalendarLogic.GetCalendarsSearch.
 * Page_Load does nothing, so the grid fills only when the search button is clicked or the page
 * index changes, and both handlers re-run the whole query.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.BusinessEntities;
using System.Collections;


public partial class Calendar_CalendarSearch : System.Web.UI.Page
{

    #region 页面加载
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    #endregion

    #region 绑定

    private void CalendarBind()
    {
        string BeginDate = "";
        string EndDate = "";
        int i = 0;
        // Works out how many days today is past Monday: Monday gives 0 and Sunday gives 6. On a
        // Thursday i is 3, so Today.AddDays(-3) is this week's Monday. The week ranges below use i
        // for that reason.
        switch (DateTime.Today.DayOfWeek.ToString().ToLower())
        {
            case "monday":
                i = 0;
                break;
            case "tuesday":
                i = 1;
                break;
            case "wednesday":
                i = 2;
                break;
            case "thursday":
                i = 3;
                break;
            case "friday":
                i = 4;
                break;
            case "saturday":
                i = 5;
                break;
            case "sunday":
                i = 6;
                break;
        }

        // Maps each period option to a yyyy-MM-dd range. Options 2 to 6 cover a single day:
        // yesterday, today, tomorrow, a week ago or a week ahead. Option 1 spans a very wide fixed
        // range.
        switch (ddlBeginTime.SelectedValue)
        {
            case "1":
                BeginDate = "1900-01-01";
                EndDate = "2099-01-01";
                break;

            case "2":
                BeginDate = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
                EndDate = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
                break;
            case "3":
                BeginDate = DateTime.Today.ToString("yyyy-MM-dd");
                EndDate = DateTime.Today.ToString("yyyy-MM-dd");
                break;
            case "4":
                BeginDate = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
                EndDate = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
                break;
            case "5":
                BeginDate = DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd");
                EndDate = DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd");
                break;
            case "6":
                BeginDate = DateTime.Today.AddDays(7).ToString("yyyy-MM-dd");
                EndDate = DateTime.Today.AddDays(7).ToString("yyyy-MM-dd");
                break;
            case "7":
                // Runs from the previous week's Monday to this week's Monday. On a Wednesday (i =
                // 2) that is today-9 through today-2.
                BeginDate = DateTime.Today.AddDays(-7 - i).ToString("yyyy-MM-dd");
                EndDate = DateTime.Today.AddDays(-i).ToString("yyyy-MM-dd");
                break;
            case "8":
                // Runs from this week's Monday to the following Monday. On a Wednesday that is
                // today-2 through today+5.
                BeginDate = DateTime.Today.AddDays(-i).ToString("yyyy-MM-dd");
                EndDate = DateTime.Today.AddDays(-i + 7).ToString("yyyy-MM-dd");
                break;
            case "9":
                // Shifts the range one week on: from next week's Monday to the Monday after it. On
                // a Wednesday that is today+5 through today+12.
                BeginDate = DateTime.Today.AddDays(7 - i).ToString("yyyy-MM-dd");
                EndDate = DateTime.Today.AddDays(14 - i).ToString("yyyy-MM-dd");
                break;
            case "10":
                // The "yyyy-MM-01" format forces the day to 1. The end date takes that first day,
                // adds a month and subtracts a day to get the month's last day. For any day in
                // March this gives the first and the last day of February.
                BeginDate = DateTime.Today.AddMonths(-1).ToString("yyyy-MM-01");
                EndDate = Convert.ToDateTime(((DateTime.Today.AddMonths(-1)).ToString("yyyy-MM-01"))).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                break;
            case "11":
                BeginDate = DateTime.Today.ToString("yyyy-MM-01");
                EndDate = Convert.ToDateTime(DateTime.Today.ToString("yyyy-MM-01")).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                break;
            case "12":
                BeginDate = DateTime.Today.AddMonths(1).ToString("yyyy-MM-01");
                EndDate = Convert.ToDateTime(((DateTime.Today.AddMonths(1)).ToString("yyyy-MM-01"))).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                break;

        }
        // UserID comes from the session, so results are limited to the signed-in user; the other
        // values come straight from the form controls.
        Hashtable ht = new Hashtable();
        ht.Add("BeginDate", BeginDate);
        ht.Add("EndDate", EndDate);
        ht.Add("TimeType", ddlTime.SelectedValue);
        ht.Add("UserID", WebSession.User.UserID);
        ht.Add("SearchContent", txtTitle.Text);
        ht.Add("SearchType", rblPosition.SelectedValue);
        CalendarLogic bll = new CalendarLogic();
        MyDataGrid.DataSource = bll.GetCalendarsSearch(ht).Tables[0].DefaultView;
        MyDataGrid.DataKeyField = "CalendarID";
        MyDataGrid.DataBind();
        // Runs after DataBind, so only the items on the current page are touched. The first
        // control in cell 0 is cast to HyperLink, and its text is encoded so the titles show as
        // plain text, not markup.
        foreach (DataGridItem item in MyDataGrid.Items)
        {
            HyperLink link = (HyperLink)item.Cells[0].Controls[0];
            link.Text = HttpUtility.HtmlEncode(link.Text);
        }

    }
    #endregion

    #region 查询事件

    protected void lbtnSearch_Click(object sender, EventArgs e)
    {
        CalendarBind();
    }
    #endregion

    #region 翻页

    protected void MyDataGrid_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        // The new page index has to be set before rebinding, otherwise the grid would show the old
        // page again.
        MyDataGrid.CurrentPageIndex = e.NewPageIndex;
        CalendarBind();
    }
    #endregion
}
