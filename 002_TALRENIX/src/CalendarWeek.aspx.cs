/*
 * Shows a seven-day view from Monday to Sunday around the chosen date. The date is resolved like
 * the day view, from the query string, the session or today. It is saved to the session before
 * rendering. ShowCalendarType turns the weekday into an offset from Monday. BindWeek then runs one
 * query per day, builds an HTML table for that day and puts each table in its own label, lblOne to
 * lblSeven in order.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;
using System.Text;

public partial class Calendar_CalendarWeek : BasePage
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
            // Converts to yyyy-MM-dd so the session value and the query dates share one format. An
            // unparseable date throws here.
            currentDate = Convert.ToDateTime(currentDate).ToString("yyyy-MM-dd");
            Session["CalendarCurrentDate"] = currentDate;
            ShowCalendarType(currentDate);
        }
    }
    #endregion

    #region 当前日程信息显示
    private void ShowCalendarType(string currentDate)
    {
        // Maps the weekday to its distance from Monday, Monday = 0 up to Sunday = 6, and hands
        // that offset to BindWeek.
        switch (Convert.ToDateTime(currentDate).DayOfWeek.ToString().ToLower())
        {
            case "monday":
                BindWeek(0, currentDate);
                break;
            case "tuesday":
                BindWeek(1, currentDate);
                break;
            case "wednesday":
                BindWeek(2, currentDate);
                break;
            case "thursday":
                BindWeek(3, currentDate);
                break;
            case "friday":
                BindWeek(4, currentDate);
                break;
            case "saturday":
                BindWeek(5, currentDate);
                break;
            case "sunday":
                BindWeek(6, currentDate);
                break;
        }
    }
    #region 显示七天
    private void BindWeek(int iDay, string strCurrentDate)
    {
        CalendarLogic bll = new CalendarLogic();
        // The header runs from today minus iDay to today plus 6 - iDay. For a Wednesday (iDay 2)
        // that is two days back to four days ahead.
        lblCurrentDate.Text = Convert.ToDateTime(strCurrentDate).AddDays(-iDay).ToLongDateString() + " - " + Convert.ToDateTime(strCurrentDate).AddDays(6 - iDay).ToLongDateString();
        for (int i = 0; i < 7; i++)
        {
            // With i = 0 this is Monday and with i = 6 it is Sunday, whatever weekday
            // strCurrentDate falls on.
            string OneCalendarDate = Convert.ToDateTime(strCurrentDate).AddDays(-iDay + i).ToString("yyyy-MM-dd");
            Hashtable ht = new Hashtable();
            ht.Add("currentDate", OneCalendarDate);
            ht.Add("UserID", WebSession.User.UserID);
            ht.Add("ShowType", "week");
            // Issues a separate query for each of the seven days.
            DataTable dt = bll.GetCalendarsByUserID(ht).Tables[0];
            StringBuilder sb = new StringBuilder("");
            sb.Append("<table id=\"Table11\"  \twidth=\"100%\">");
            sb.Append("\t<tr height=20>");
            // Clicking a day's header opens the day view for that date in the same window.
            sb.Append("\t\t<td style='CURSOR: hand'  onclick=\"window.open('CalendarShow.aspx?currentDate=" + OneCalendarDate + "','_self')\" style=\"BORDER-RIGHT: #336699 1px solid;padding-left:5px; BORDER-TOP: #336699 1px solid; BORDER-LEFT: #336699 1px solid; CURSOR: hand; BORDER-BOTTOM: #336699 1px solid; BACKGROUND-COLOR: #e9f2f8\" width=\"100%\">" + Convert.ToDateTime(OneCalendarDate).ToLongDateString() + "</td>");
            sb.Append("\t</tr>");
            foreach (DataRow dr in dt.Rows)
            {
                // All-day entries show only the title. Timed entries put BeginTime and EndTime
                // before the title. Double-clicking either kind opens the edit window for that
                // calendarid.
                if (dr["IsAllDay"].ToString() == "1")
                {
                    sb.Append("\t<tr  id=\"" + dr["calendarid"].ToString() + "\"  height=\"18\" onclick='onfocusit();' height=\"100%\">");
                    sb.Append("\t\t<td style='CURSOR: hand'   ondblClick=\"javascript:openWindowReload('CalendarWindow.aspx?WorkStyle=edit&key=" + dr["calendarid"].ToString() + "', 'toolbar=no,menubar=no,status=yes,resizable=no,width=720,height=450');\"  style=\"padding-left:5px\"><li>&nbsp;" + HttpUtility.HtmlEncode(dr["Title"].ToString()) + "</li></td>");
                    sb.Append("\t</tr>");
                }
                else
                {
                    sb.Append("\t<tr id=\"" + dr["calendarid"].ToString() + "\"  height=\"18\" onclick='onfocusit();' height=\"100%\">");
                    sb.Append("\t\t<td style='CURSOR: hand'  ondblClick=\"javascript:openWindowReload('CalendarWindow.aspx?WorkStyle=edit&key=" + dr["calendarid"].ToString() + "', 'toolbar=no,menubar=no,status=yes,resizable=no,width=720,height=450');\" style=\"padding-left:5px\"><li>" + dr["BeginTime"].ToString() + "&nbsp;" + dr["EndTime"].ToString() + "&nbsp;&nbsp;" + HttpUtility.HtmlEncode(dr["Title"].ToString()) + "</li></td>");
                    sb.Append("\t</tr>");
                }
            }
            sb.Append("</table>");
            // The loop index picks the label, so the days land in lblOne through lblSeven in
            // order, Monday first.
            switch (i)
            {
                case 0:
                    lblOne.Text = sb.ToString();
                    break;
                case 1:
                    lblTwo.Text = sb.ToString();
                    break;
                case 2:
                    lblThree.Text = sb.ToString();
                    break;
                case 3:
                    lblFour.Text = sb.ToString();
                    break;
                case 4:
                    lblFive.Text = sb.ToString();
                    break;
                case 5:
                    lblSix.Text = sb.ToString();
                    break;
                case 6:
                    lblSeven.Text = sb.ToString();
                    break;
            }
        }
    }
    #endregion
    #endregion
}
