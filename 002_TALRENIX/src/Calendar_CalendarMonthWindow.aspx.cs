/*
 * Draws a compact month picker whose day links open a day view in a named frame. Page_Load takes
 * the date and frame target from the query string, falling back to the session, today and
 * "fraWork". BindMonth fetches all of the user's entries overlapping the month in one query. It
 * then filters that result per day to style days that have entries, today and weekends. The markup
 * collects in the strWeek field, and the month links carry the frame target forward.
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
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;

public partial class Calendar_CalendarMonthWindow : BasePage
{
    /// <summary>
    /// Protected so the .aspx page can emit it. BindMonth appends the whole table here.
    /// </summary>
    protected System.Text.StringBuilder strWeek = new System.Text.StringBuilder("");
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
            string currentTarget = "";
            if (Request.QueryString["currentTarget"] != null)
            {
                // The target arrives URL-encoded and is decoded here. The month links below encode
                // it again with Server.UrlEncode.
                currentTarget = Server.UrlDecode(Request.QueryString["currentTarget"].ToString());
            }
            else
            {
                currentTarget = "fraWork";
            }
            // Parsing comes before the session write, so a date that cannot be parsed throws
            // before it is saved. The session keeps the text as received, and the yyyy-MM-dd form
            // is used only for rendering.
            DateTime parsedDate = Convert.ToDateTime(currentDate);
            Session["CalendarCurrentDate"] = currentDate;
            currentDate = parsedDate.ToString("yyyy-MM-dd");
            BindMonth(currentDate, currentTarget);
        }
    }
    /// <summary>
    /// Builds a caption with previous and next links, seven weekday headers and the week rows. Each
    /// day in the month is a link to the chosen day page in the target frame.
    /// </summary>
    private void BindMonth(string currentDate, string currentTarget)
    {
        string f = "";
        // The target "fraWork" sends day links to CalendarShow.aspx; any other target sends them
        // to CalendarIndex.aspx.
        if (currentTarget == "fraWork")
        {
            f = "CalendarShow.aspx";
        }
        else
        {
            f = "CalendarIndex.aspx";
        }
        // The target is attribute-encoded once, here, and reused in each day link's target
        // attribute.
        string targetAttribute = HttpUtility.HtmlAttributeEncode(currentTarget);
        string[] weekdates = new string[42];
        string PreMonth = "";
        PreMonth = Convert.ToDateTime(currentDate).AddMonths(-1).ToString("yyyy-MM-dd");
        string NextMonth = "";
        NextMonth = Convert.ToDateTime(currentDate).AddMonths(1).ToString("yyyy-MM-dd");
        //得到本月第一天的星几
        string dayofweek = "";
        dayofweek = (Convert.ToDateTime(Convert.ToDateTime(currentDate).ToString("yyyy-MM-01"))).DayOfWeek.ToString();
        //得到该月的天数
        int days = System.DateTime.DaysInMonth(Convert.ToDateTime(currentDate).Year, Convert.ToDateTime(currentDate).Month);
        int weekoffset = 0;  //偏移量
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
        for (int i = 1; i <= days; i++)
        {
            // Day i fills slot i + weekoffset - 1, and unused slots stay null. A month starting on
            // Friday (offset 5) puts day 1 in the sixth column.
            weekdates[i + weekoffset - 1] = i.ToString();
        }
        int showcolumns = 7;
        // Integer division removes fully empty trailing weeks. With offset 5 and 30 days, (42 -
        // 35) / 7 = 1, so 5 rows are drawn.
        int showlines = 6 - Convert.ToInt32(((42 - (weekoffset + days)) / 7));
        string beginday = "";
        beginday = Convert.ToDateTime(currentDate).ToString("yyyy-MM-01");
        string enday = "";
        // The last day is built from the day count. For a 30-day month the end date is the 30th of
        // that month.
        enday = Convert.ToDateTime(currentDate).ToString("yyyy-MM-")  + days.ToString();
        Hashtable selectHash = new Hashtable();
        selectHash.Add("BeginDate", beginday);
        selectHash.Add("EndDate", enday);
        selectHash.Add("UserID", WebSession.User.UserID);
        CalendarLogic dal = new CalendarLogic();
        // A single query returns the user's entries in the month. The per-day checks below only
        // re-filter this DataView.
        DataView dv = dal.GetCalendarsByDateTime(selectHash).Tables [0].DefaultView;
        strWeek.Append("<table class=\"calendarTab\"  id=\"CalendarTable\" cellSpacing=\"0\" cellPadding=\"0\" border=\"0\">");
        strWeek.Append("\t <caption>");
        // The month links keep the current target, URL-encoded, so navigation stays tied to the
        // same frame.
        strWeek.Append("\t<A target=_self HREF=\"CalendarMonthWindow.aspx?currentTarget=" + Server.UrlEncode(currentTarget) + "&currentDate= " + PreMonth + "\">上月</A>&nbsp;" + Convert.ToDateTime(currentDate).ToString("yyyy年MM月") + "&nbsp;<A target=_self HREF=\"CalendarMonthWindow.aspx?currentTarget=" + Server.UrlEncode(currentTarget) + "&currentDate= " + NextMonth + "\">下月</A>");
        strWeek.Append("\t</caption>");
        strWeek.Append("\t<thead>");
        strWeek.Append("\t<tr height=\"20\">");
        // The Sunday and Saturday headers are marked with the redFont class.
        strWeek.Append("\t<th  align=center  WIDTH=\"14%\"  ><span class=\"redFont\" >日</span></th>");
        strWeek.Append("\t<th  align=center  WIDTH=\"14%\"  >一</th>");
        strWeek.Append("\t<th  align=center  WIDTH=\"14%\"  >二</th>");
        strWeek.Append("\t<th  align=center  WIDTH=\"14%\"  >三</th>");
        strWeek.Append("\t<th  align=center  WIDTH=\"14%\"  >四</th>");
        strWeek.Append("\t<th  align=center  WIDTH=\"14%\"  >五</th>");
        strWeek.Append("\t<th  align=center  WIDTH=\"14%\"  ><span class=\"redFont\" >六</span></th>");
        strWeek.Append("\t</tr>");
        strWeek.Append("\t</thead>");
        strWeek.Append("\t<tbody>");
       
        for (int outrows = 1; outrows <= showlines; outrows++)
        {
            strWeek.Append("<tr   valign=\"top\">");
            //偏移计算得出第一天日期的大概位置
            for (int incolumns = 0; incolumns < showcolumns; incolumns++)
            {
                //如果对应的日期有值，则表示是本月的，否则为上一月或者下一月的日期用”空“写入
                if (Convert.ToInt32(weekdates[(outrows - 1) * showcolumns + incolumns]) > 0)
                {
                    string strDateTime = "";
                    strDateTime = Convert.ToDateTime(Convert.ToDateTime(currentDate).ToString("yyyy-MM-") + weekdates[(outrows - 1) * showcolumns + incolumns].ToString()).ToString("yyyy-MM-dd");
                    string day = "";
                    day = System.DateTime.Today.ToString("yyyy-MM-dd");
                    //特别处理，最后一行数据， 底线不加粗
                    if (outrows == showlines)
                    {
                        strWeek.Append("<td  style=\"text-align:center;border-bottom:none;\" >");

                    }
                    else
                    {
                        strWeek.Append("<td   style=\"text-align:center;\">");
                    }
                    // Keeps entries whose date range covers this day, so an entry spanning several
                    // days marks each day it covers.
                    dv.RowFilter = "BeginDate<='" + strDateTime + "' and EndDate>='" + strDateTime + "'";
                    // A day with entries gets the dayList class and a tooltip. This takes
                    // precedence over the today and weekend styles.
                    if (dv.Count > 0)
                    {
                        strWeek.Append("\t\t<a  title=\"查看详细任务\" class=\"dayList\" target=\"" + targetAttribute + "\" href=\"" + f + "?currentDate=" + strDateTime + "\">" + Convert.ToDateTime(strDateTime).Day + "</a>");
                    }
                    else
                    {
                        // Without entries, today uses the calendarShow class, columns 0 and 6
                        // (Sunday and Saturday) use sunDay, and other days are unstyled.
                        if (strDateTime == day)
                        {
                            strWeek.Append("\t\t<a   class=\"calendarShow\" target=\"" + targetAttribute + "\" href=\"" + f + "?currentDate=" + strDateTime + "\">" + Convert.ToDateTime(strDateTime).Day + "</a>");
                        
                        }
                        else if (incolumns == 0 || incolumns == 6)
                        {
                            strWeek.Append("\t\t<a   class=\"sunDay\" target=\"" + targetAttribute + "\" href=\"" + f + "?currentDate=" + strDateTime + "\">" + Convert.ToDateTime(strDateTime).Day + "</a>");

                        }
                        else
                        {
                            strWeek.Append("\t\t<a  target=\"" + targetAttribute + "\" href=\"" + f + "?currentDate=" + strDateTime + "\">" + Convert.ToDateTime(strDateTime).Day + "</a>");
                        }
                    }
                }
                else
                {
                    //特别处理，最后一行数据，不显示底下的线框
                    if (outrows == showlines)
                    {
                        // Cells outside the month hold a non-breaking space and follow the same
                        // last-row border rule.
                        strWeek.Append("<td  style=\"border-bottom:none;\" >&nbsp;");
                    }
                    else
                    {
                        strWeek.Append("<td >&nbsp;");
                    
                    }
                }
                strWeek.Append("</td>");
            }
            strWeek.Append("\t</tr>");
        }
        strWeek.Append("\t</tbody>");
        strWeek.Append("</table>");
    }
}
