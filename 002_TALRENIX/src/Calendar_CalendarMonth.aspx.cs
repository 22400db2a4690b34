/*
 * Renders one month as an HTML calendar grid for the signed-in user, with each day's entries
 * listed inside its cell. Page_Load picks the date from the query string, then the session, then
 * today, normalizes it and saves it in the session before BindMonth builds the grid. BindMonth
 * places the days into 42 Sunday-first slots and emits only as many week rows as needed. It
 * queries CalendarLogic once per day cell and writes the finished markup into lblMonth.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.WebBase;

public partial class Calendar_CalendarMonth : BasePage
{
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
                currentDate = Session["CalendarCurrentDate"] == null ? System.DateTime.Today.ToShortDateString() : Session["CalendarCurrentDate"].ToString();
            }
            // Normalizes any accepted date text to yyyy-MM-dd. Convert.ToDateTime throws here if
            // the query value cannot be parsed.
            currentDate = Convert.ToDateTime(currentDate).ToString("yyyy-MM-dd");
            // Saving the normalized date lets a later visit without a currentDate query reopen the
            // same month.
            Session["CalendarCurrentDate"] = currentDate;
            BindMonth(currentDate);
        }
    }
    /// <summary>
    /// Builds the month table as one string. A header row with previous and next links comes first,
    /// then seven weekday headers, then the week rows, each day cell holding a clickable day header
    /// and a scrolling list of that day's entries.
    /// </summary>
    private void BindMonth(string currentDate)
    {
        // 42 slots are six weeks of seven days, enough for any month. Slots that hold no day of
        // this month stay null.
        string[] weekdates = new string[42];
        string PreMonth = "";
        // AddMonths clamps the day to the target month's length, so the 31st minus one month lands
        // on that month's last day.
        PreMonth = Convert.ToDateTime(currentDate).AddMonths(-1).ToString("yyyy-MM-dd");
        string NextMonth = "";
        NextMonth = Convert.ToDateTime(currentDate).AddMonths(1).ToString("yyyy-MM-dd");
        //得到本月第一天的星几
        string dayofweek = "";
        // Reformatting to the first of the month gives the weekday the month starts on.
        // DayOfWeek.ToString returns the English enum name whatever the culture is.
        dayofweek = (Convert.ToDateTime(Convert.ToDateTime(currentDate).ToString("yyyy-MM-01"))).DayOfWeek.ToString();
        //得到该月的天数
        int days = System.DateTime.DaysInMonth(Convert.ToDateTime(currentDate).Year, Convert.ToDateTime(currentDate).Month);
        int weekoffset = 0;  //偏移量
        // Maps the starting weekday to a column index with Sunday as 0 and Saturday as 6. This
        // matches the Sunday-first header row built below.
        switch (dayofweek.ToLower())
        {
            case "monday":
                weekoffset = 1;
                break;
            case "tuesday":
                weekoffset = 2;
                break;
            case "wednesday":
                weekoffset = 3;
                break;
            case "thursday":
                weekoffset = 4;
                break;
            case "friday":
                weekoffset = 5;
                break;
            case "saturday":
                weekoffset = 6;
                break;
            case "sunday":
                weekoffset = 0;
                break;
        }
        // Day i goes into slot i + weekoffset - 1. For a month starting on Wednesday (offset 3),
        // day 1 lands in slot 3, the fourth column of the first row.
        for (int i = 1; i <= days; i++)
        {
            weekdates[i + weekoffset - 1] = i.ToString();
        }
        int showcolumns = 7;
        // The rows left unused are counted with integer division and taken off six. With offset 3
        // and 31 days, (42 - 34) / 7 = 1, so 5 rows are drawn. With offset 6 and 31 days, 5 / 7 =
        // 0, so all 6 rows are drawn. With offset 0 and 28 days, 14 / 7 = 2, so 4 rows are drawn.
        int showlines = 6 - Convert.ToInt32(((42 - (weekoffset + days)) / 7));
        // One CalendarLogic instance serves every per-day query in the loop below.
        CalendarLogic dal = new CalendarLogic();
        System.Text.StringBuilder strWeek = new System.Text.StringBuilder("");
        strWeek.Append("<table id=\"Table11\" cellSpacing=\"1\" cellPadding=\"1\"   height=100%" +
                       "\twidth=\"100%\" border=\"1\">");
        strWeek.Append("\t<tr height=\"20\">");
        // The month links go back to this page with the date one month earlier or later. The
        // caption shows the year and month in Chinese form.
        strWeek.Append("\t<td colspan=7 align=center  style=\"BORDER-RIGHT: #336699 1px solid;" +
                       "BORDER-TOP: #336699 1px solid; BORDER-LEFT: #336699 1px solid;" +
                       "BORDER-BOTTOM: #336699 1px solid; BACKGROUND-COLOR: #e9f2f8\" > <A target=_self HREF=\"CalendarMonth.aspx?currentDate= " + PreMonth + "\">上一月</A>&nbsp;" + Convert.ToDateTime ( currentDate).ToString("yyyy年MM月") + "&nbsp;<A target=_self HREF=\"CalendarMonth.aspx?currentDate= " + NextMonth + "\">下一月</A></td>");
        strWeek.Append("\t</tr>");
        strWeek.Append("\t<tr height=\"20\">");
        // The header columns run Sunday to Saturday and must stay in the order the weekoffset
        // mapping assumes.
        strWeek.Append("\t<td  align=center  WIDTH=\"14%\"  style=\"BORDER-RIGHT: #336699 1px solid;" +
                       "BORDER-TOP: #336699 1px solid; BORDER-LEFT: #336699 1px solid;" +
                       "BORDER-BOTTOM: #336699 1px solid; BACKGROUND-COLOR: #e9f2f8\" >星期日</td>");
        strWeek.Append("\t<td  align=center  WIDTH=\"14%\"  style=\"BORDER-RIGHT: #336699 1px solid;" +
                       "BORDER-TOP: #336699 1px solid; BORDER-LEFT: #336699 1px solid;" +
                       "BORDER-BOTTOM: #336699 1px solid; BACKGROUND-COLOR: #e9f2f8\" >星期一</td>");
        strWeek.Append("\t<td  align=center  WIDTH=\"14%\"  style=\"BORDER-RIGHT: #336699 1px solid;" +
                       "BORDER-TOP: #336699 1px solid; BORDER-LEFT: #336699 1px solid;" +
                       "BORDER-BOTTOM: #336699 1px solid; BACKGROUND-COLOR: #e9f2f8\" >星期二</td>");
        strWeek.Append("\t<td  align=center  WIDTH=\"14%\"  style=\"BORDER-RIGHT: #336699 1px solid;" +
                       "BORDER-TOP: #336699 1px solid; BORDER-LEFT: #336699 1px solid;" +
                       "BORDER-BOTTOM: #336699 1px solid; BACKGROUND-COLOR: #e9f2f8\" >星期三</td>");
        strWeek.Append("\t<td  align=center  WIDTH=\"14%\"  style=\"BORDER-RIGHT: #336699 1px solid;" +
                       "BORDER-TOP: #336699 1px solid; BORDER-LEFT: #336699 1px solid;" +
                       "BORDER-BOTTOM: #336699 1px solid; BACKGROUND-COLOR: #e9f2f8\" >星期四</td>");
        strWeek.Append("\t<td  align=center  WIDTH=\"14%\"  style=\"BORDER-RIGHT: #336699 1px solid;" +
                       "BORDER-TOP: #336699 1px solid; BORDER-LEFT: #336699 1px solid;" +
                       "BORDER-BOTTOM: #336699 1px solid; BACKGROUND-COLOR: #e9f2f8\" >星期五</td>");
        strWeek.Append("\t<td  align=center  WIDTH=\"14%\"  style=\"BORDER-RIGHT: #336699 1px solid;" +
                       "BORDER-TOP: #336699 1px solid; BORDER-LEFT: #336699 1px solid;" +
                       "BORDER-BOTTOM: #336699 1px solid; BACKGROUND-COLOR: #e9f2f8\" >星期六</td>");
        strWeek.Append("\t</tr>");
        // Row r, column c reads slot (r - 1) * 7 + c, the same layout used when the slots were
        // filled.
        for (int outrows = 1; outrows <= showlines; outrows++)
        {

            strWeek.Append("<tr height=\"80\" valign=\"top\">");

            for (int incolumns = 0; incolumns < showcolumns; incolumns++)
            {

                // Convert.ToInt32 turns a null slot into 0, so slots outside the month take the
                // empty-cell branch.
                if (Convert.ToInt32(weekdates[(outrows - 1) * 7 + incolumns]) > 0)
                {
                    string strDateTime = "";
                    // Joins the month prefix with the day number and reparses it to get a
                    // zero-padded date. For example, day "5" becomes the 05th of the month.
                    strDateTime = Convert.ToDateTime(Convert.ToDateTime(currentDate).ToString("yyyy-MM-") + weekdates[(outrows - 1) * 7 + incolumns].ToString()).ToString("yyyy-MM-dd");
                    string day = "";
                    day = System.DateTime.Today.ToString("yyyy-MM-dd");
                    strWeek.Append("<td    valign=\"top\">");
                    strWeek.Append("<table id=\"Table11\" cellSpacing=\"0\" cellPadding=\"0\" bordercolor=\"#000000\"" +
                                   "\twidth=\"100%\" border=\"0\">");
                    strWeek.Append("\t<tr height=18 >");
                    // Today's cell header gets a grey background; other days use the light blue
                    // one. Either header opens CalendarWindow in add mode for that date.
                    if (strDateTime == day)
                    {
                        strWeek.Append("\t\t<td align=right " +
                                       "onclick=\"javascript:openWindowReload('CalendarWindow.aspx?WorkStyle=add&currentDate=" +
                                       strDateTime +
                                       "', 'toolbar=no,menubar=no,status=yes,resizable=no,width=720,height=450');\" " +
                                       " style=\"BORDER-RIGHT: #336699 1px solid;padding-left:5px; BORDER-TOP: #336699 1px solid; BORDER-LEFT: #336699 1px solid; CURSOR: hand; BORDER-BOTTOM: #336699 1px solid; BACKGROUND-COLOR: #ccc\" width=\"100%\">" +
                                       "" + Convert.ToDateTime(strDateTime).ToString("d日") + "</td>");
                    }
                    else
                    {
                        strWeek.Append("\t\t<td align=right " +
                                       "onclick=\"javascript:openWindowReload('CalendarWindow.aspx?WorkStyle=add&currentDate=" +
                                       strDateTime +
                                       "', 'toolbar=no,menubar=no,status=yes,resizable=no,width=720,height=450');\" " +
                                       " style=\"BORDER-RIGHT: #336699 1px solid;padding-left:5px; BORDER-TOP: #336699 1px solid; BORDER-LEFT: #336699 1px solid; CURSOR: hand; BORDER-BOTTOM: #336699 1px solid; BACKGROUND-COLOR: #e9f2f8\" width=\"100%\">" +
                                       "" + Convert.ToDateTime(strDateTime).ToString("d日") + "</td>");
                    }
                    strWeek.Append("\t</tr>");
                    strWeek.Append("</table>");
                    // Each day with a number runs its own query with ShowType "week", so a month
                    // can make up to 31 calls to GetCalendarsByUserID.
                    Hashtable CalHash = new System.Collections.Hashtable();
                    CalHash.Add("currentDate", strDateTime);
                    CalHash.Add("UserID", WebSession.User.UserID);
                    CalHash.Add("ShowType", "week");
                    DataTable dt = dal.GetCalendarsByUserID(CalHash).Tables [0];
                    strWeek.Append("<DIV style=\"overflow-Y:auto;height:72px\">");
                    // With more than four entries, the entry table narrows to 85% inside the 72px
                    // scrolling box; otherwise it fills the full width.
                    if (dt.Rows.Count > 4)
                    {
                        strWeek.Append("<table id=\"Table11\" cellSpacing=\"0\" cellPadding=\"0\" bordercolor=\"#000000\"" +
                                       "\twidth=\"85%\" border=\"0\">");
                    }
                    else
                    {
                        strWeek.Append("<table id=\"Table11\" cellSpacing=\"0\" cellPadding=\"0\" bordercolor=\"#000000\"" +
                                       "\twidth=\"100%\" border=\"0\">");
                    }
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each entry row's id is its calendarid. Double-clicking the cell opens
                        // CalendarWindow in edit mode with that id as key.
                        strWeek.Append("\t<tr id=\"" + dr["calendarid"].ToString() + "\" height=\"18\" onclick='onfocusit();' height=\"100%\">");
                        string labelstr = "";
                        // The label passes the title and 10 to BasePage.MutiSubString. The tooltip
                        // carries the full title, and both are HTML-encoded on output.
                        labelstr = TALRENIX.LMS.WebBase.BasePage.MutiSubString(dr["Title"].ToString(), 10);
                        strWeek.Append("\t\t<td title=\"" + HttpUtility.HtmlEncode(dr["Title"].ToString()) + "\" style='CURSOR: hand'  ondblClick=\"javascript:openWindowReload('CalendarWindow.aspx?WorkStyle=edit&key=" + dr["calendarid"].ToString() + "', 'toolbar=no,menubar=no,status=yes,resizable=no,width=720,height=450');\"  style=\"padding-left:5px\">" + HttpUtility.HtmlEncode(labelstr) + "</td>");
                        strWeek.Append("\t</tr>");
                    }
                    strWeek.Append("</table>");
                    strWeek.Append("</DIV>");
                }
                else
                {
                    // Cells outside the month get a non-breaking space. The shared closing tag
                    // after this branch ends the cell in both cases.
                    strWeek.Append("<td valign=\"top\" >&nbsp;");
                }
                strWeek.Append("</td>");
            }
            strWeek.Append("\t</tr>");
        }
        strWeek.Append("</table>");
        // The whole grid goes into lblMonth in one assignment.
        lblMonth.Text = strWeek.ToString();
    }
}
