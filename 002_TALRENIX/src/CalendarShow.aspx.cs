/*
 * Shows one day's calendar for the signed-in user. The day comes from the query string, or else
 * the date stored in the session, or else today, and it is written back to the session. All-day
 * entries bind to dgAllDay as edit links. Timed entries fill dgCalendar: each entry gets its own
 * added column, its title spans the rows from beginrow to endrow, and those cells are merged into
 * one block. Empty slot cells get a double-click handler that calls AddCalendar.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;
using System.Collections;

public partial class Calendar_CalendarShow : BasePage
{
    #region 页面加载
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            string currentDate = "";
            if (Request.QueryString["currentDate"] != null)
            {
                currentDate = Request.QueryString["currentDate"].ToString();
            }
            else
            {
                currentDate = (Session["CalendarCurrentDate"] == null ? DateTime.Today.ToShortDateString() : Session["CalendarCurrentDate"].ToString());
            }
            // Normalises the date to yyyy-MM-dd before it is used for display, queries and the
            // session. Convert.ToDateTime throws if the query-string value cannot be parsed.
            currentDate = Convert.ToDateTime(currentDate).ToString("yyyy-MM-dd");
            string strWeek = "星期日,星期一,星期二,星期三,星期四,星期五,星期六";
            // DayOfWeek counts from Sunday = 0, so the list of weekday names starts with Sunday's
            // name.
            lblCurrentDate.Text = currentDate + " " + strWeek.Split(',')[Convert.ToInt32(Convert.ToDateTime(currentDate).DayOfWeek)];
            ShowCalendarType(currentDate);
            Session["CalendarCurrentDate"] = currentDate;
        }
    }
    #endregion

    #region 当前日程信息显示
    private void ShowCalendarType(string currentDate)
    {
        //非全天日程表
        Hashtable ht = new Hashtable();
        ht.Add("currentDate", currentDate);
        ht.Add("ShowType", "day");
        CalendarLogic bll = new CalendarLogic();
        // Only the data source is set here; binding waits until the event columns have been added
        // below.
        dgCalendar.DataSource = bll.GetCalendarsByType(ht).Tables[0].DefaultView;

        //全天事件显示
        Hashtable ht1 = new Hashtable();
        ht1.Add("currentDate", currentDate);
        ht1.Add("UserID", WebSession.User.UserID);
        ht1.Add("ShowType", "day");
        dgAllDay.DataSource = bll.GetCalendarsAllDayByUserID(ht1);
        dgAllDay.DataKeyField = "calendarid";
        dgAllDay.DataBind();

        foreach (DataGridItem item in dgAllDay.Items)
        {
            // Replaces each all-day row's first cell with an anchor. The anchor opens the edit
            // window for that row's data key, and the existing text is encoded.
            item.Cells[0].Text = "<A style='CURSOR: hand'  onclick=\"javascript:openWindowReload('CalendarWindow.aspx?WorkStyle=edit&key=" + dgAllDay.DataKeys[item.ItemIndex].ToString() + "', 'toolbar=no,menubar=no,status=yes,resizable=no,width=720,height=450');\" >" + HttpUtility.HtmlEncode(item.Cells[0].Text) + "</A>";
        }
        DataTable dt1 = bll.GetCalendarsByUserID(ht1).Tables[0];
        int colum = 0;
        // Adds one BoundColumn for each timed entry. When there are none, a single column is still
        // added.
        for (colum = 0; colum < dt1.Rows.Count; colum++)
        {
            DataGridColumn dgc = new BoundColumn();
            this.dgCalendar.Columns.Add(dgc);
        }
        if (colum == 0)
        {
            DataGridColumn dgc = new BoundColumn();
            this.dgCalendar.Columns.Add(dgc);
        }
        dgCalendar.DataBind();
        if (dgCalendar.Items.Count > 0)
        {
            // Merges repeated values in the first two columns; the event columns start at index 2.
            DataGridRowSpan(dgCalendar, 0);
            DataGridRowSpan(dgCalendar, 1);
        }
        colum = 2;

        foreach (DataRow dr in dt1.Rows)
        {
            int beginrow = Convert.ToInt32(dr["beginrow"]);
            int endrow = Convert.ToInt32(dr["endrow"]);
            string keyid = dr["keyid"].ToString();
            // beginrow is 1-based and endrow is exclusive. With beginrow 3 and endrow 5, items 2
            // and 3 receive the title.
            for (int i = 0; i < (endrow - beginrow); i++)
            {
                this.dgCalendar.Items[beginrow + i - 1].Cells[colum].Text = HttpUtility.HtmlEncode(dr["title"].ToString());
            }
            // After merging, the top cell of the block keeps the title text. That cell is wrapped
            // in a table whose row id is the entry key, and double-clicking it opens the edit
            // window.
            DataGridRowSpanValueNotNull(dgCalendar, colum);
            string str = dgCalendar.Items[beginrow - 1].Cells[colum].Text;
            this.dgCalendar.Items[beginrow - 1].Cells[colum].Style.Value = "background:#F5F5F5;";
            this.dgCalendar.Items[beginrow - 1].Cells[colum].VerticalAlign = VerticalAlign.Top;
            this.dgCalendar.Items[beginrow - 1].Cells[colum].Text = "<table border=0  style=\"PADDING-LEFT: 1px; PADDING-BOTTOM: 1px; PADDING-TOP: 1px; WHITE-SPACE: nowrap; HEIGHT: 100%;\"  width=\"100%\" height=\"100%\"  cellSpacing=0 cellPadding=0 ><tr id='" + keyid + "' onclick=\"onfocusit();\" valign=top><td style='CURSOR: hand' ondblclick=\"javascript:openWindowReload('CalendarWindow.aspx?WorkStyle=edit&key=" + keyid + "', 'toolbar=no,menubar=no,status=yes,resizable=no,width=720,height=450');\">" + str + "</td></tr></table>";
            colum++;
        }
        foreach (DataGridItem item in dgCalendar.Items)
        {
            // Fills each blank event-column cell with a full-size div, so double-clicking an empty
            // slot calls AddCalendar.
            for (int i = 2; i < dgCalendar.Columns.Count; i++)
            {
                if (item.Cells[i].Text == "")
                {
                    item.Cells[i].Text = "<div style=\"display:block;width:100%;height:100%;\" ondblclick=\"AddCalendar();\">&nbsp;</div>";
                }
            }
        }
    }
    #endregion

    #region 列表绑定
    protected void dgAllDay_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        // Adds the hover colours and CSS class to data rows only; header and footer rows are left
        // as they are.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
        {
            e.Item.Attributes.Add("onmouseover", "this.style.backgroundColor='#DDE8F0'");
            e.Item.Attributes.Add("onmouseout", "this.style.backgroundColor='#F5F5F5'");
            e.Item.CssClass = "calendarPlanInfo_list1";
        }
    }
    #endregion
}
