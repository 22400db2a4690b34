/*
 * Builds the HTML for a one-month calendar grid, starting each week on Sunday, and highlights the
 * days that have calendar entries for the signed-in user. On first load, Page_Load picks the month
 * from the query string, falling back to the session and then today, and stores the chosen date
 * back in the session. It then calls BindMonth, which places the days into a 42-slot array and
 * loads that month's entries once. It filters those entries day by day while appending table
 * markup to strWeek. The caption links reload the window for the previous or next month.
 */
using System;
using System.Data;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessEntities;
using System.Collections;

public partial class Calendar_Controls_CalendarMonthWindow : System.Web.UI.UserControl
{
   /// <summary>
   /// Holds the month table markup; BindMonth appends to it and nothing clears it, so it only has
   /// content after a first-load BindMonth call.
   /// </summary>
   protected StringBuilder strWeek = new StringBuilder("");

	protected void Page_Load(object sender, EventArgs e)
	{
		
		// Runs only on first load; postbacks leave strWeek empty.
		if (!Page.IsPostBack)
		{
			string currentDate = "";
			// A query-string date takes priority over the one remembered in the session, so the
			// previous and next links can move the month.
			if (Request.QueryString["currentDate"] != null)
			{
				 currentDate =Request.QueryString["currentDate"].ToString();
			}	  
			else
			{                
				currentDate = Session["CalendarCurrentDate"] == null ?
								DateTime.Today.ToShortDateString() :
								Session["CalendarCurrentDate"].ToString();
			}

			string currentTarget = "";
			if (Request.QueryString["currentTarget"] != null)
			{
				currentTarget = Server.UrlDecode(Request.QueryString["currentTarget"].ToString());
			}
			else
			{
				currentTarget = "mainFrame";
			}
			// Rewrites any parseable date as yyyy-MM-dd before it is saved and used;
			// Convert.ToDateTime throws FormatException on text it cannot parse.
			currentDate = Convert.ToDateTime(currentDate).ToString("yyyy-MM-dd");
			Session["CalendarCurrentDate"] = currentDate;
			BindMonth(currentDate, currentTarget);
		}
	}
	private void BindMonth(string currentDate, string currentTarget)
	{
		
		// 根据currentTarget 赋值特定的链接URL
		string url = "";
		if (currentTarget == "mainFrame")
		{
			url = string.Format("{0}/Calendar/CalendarShow.aspx", WebUtility.AppPath);
		}
		else
		{
			url = string.Format("{0}/Calendar/CalendarIndex.aspx", WebUtility.AppPath);
		}
		url = string.Format("{0}/Calendar/CalendarShow.aspx", WebUtility.AppPath);//跳转一天全部显示


		// 定义月历的 单维数组 length=42
		string[] days = new string[42];

		// 定义上月的 currentDate 
		string up = Convert.ToDateTime(currentDate).AddMonths(-1).ToString("yyyy-MM-dd");

		// 定义下月的 currentDate
		string down = Convert.ToDateTime(currentDate).AddMonths(1).ToString("yyyy-MM-dd");


		//定义所选月的 1号是星期几
		string firstCurrentDate = Convert.ToDateTime(Convert.ToDateTime(currentDate).ToString("yyyy-MM-01")).DayOfWeek.ToString();

		//定义所选月的总天数
		int currentDays = DateTime.DaysInMonth(Convert.ToDateTime(currentDate).Year, Convert.ToDateTime(currentDate).Month);

		#region 将 月历的单维数组 填充日期数据
		// n is the column of day 1 in a Sunday-first week, Sunday being 0; for example, a month
		// starting on Wednesday gives n = 3, so day 1 lands in days[3] under the 三 column.
		int n = 0;
		//获得所选月份以星期一为起始的星期 的值
		switch (firstCurrentDate.ToLower())
		{
			case "monday":
				n = 1;
				break;
			case "tuesday":
				n = 2;
				break;
			case "wednesday":
				n = 3;
				break;
			case "thursday":
				n = 4;
				break;
			case "friday":
				n = 5;
				break;
			case "saturday":
				n = 6;
				break;
			case "sunday":
				n = 0;
				break;
			default:
				break;
		}

		//定义 days 的 每一个值
		for (int i = 1; i <= currentDays; i++)
		{
			// Slots before day n and after the last day stay null and later render as blank cells.
			days[i + n - 1] = i.ToString();
		}
		#endregion

		//定义表格的列数
		int Rows = 7;
		//定义表格的行数
		int Coulms = 6 - Convert.ToInt32((42 - (n + currentDays)) / 7);


		//定义日程安排和工作计划的起始 和终止 时间
		string Stime = Convert.ToDateTime(currentDate).ToString("yyyy-MM-01");
		// Day-of-month is appended unpadded, so a 30-day month ends the range in "-30"; together
		// with Stime this covers the whole month.
		string Etime = Convert.ToDateTime(currentDate).ToString("yyyy-MM-") + currentDays.ToString();
		//定义条件参数
		Hashtable parameters = new Hashtable();
		parameters.Add("BeginDate", Stime.ToString());
		parameters.Add("EndDate", Etime.ToString());
        parameters.Add("UserID", WebSession.User.UserID);
		//从数据库查询求 日程安排和工作计划 按时间的Dataset 定义Dataview
		CalendarLogic db = new CalendarLogic();
		// Loads the month's entries once; each cell below narrows this view with RowFilter rather
		// than querying again.
		DataView dv = db.GetCalendarsByDateTime(parameters).Tables[0].DefaultView;



		// 输出 月历 表格的头部
		strWeek.Append("<table class=\"calendarTab\"  id=\"CalendarTable\" cellSpacing=\"0\" cellPadding=\"0\" border=\"0\">");
		strWeek.Append("	 <caption>");
		// The previous and next dates come from AddMonths, which clamps to the target month's last
		// day, so the 31st moves to the 30th or 28th/29th; currentTarget is URL-encoded here,
		// before it is HTML-encoded further down.
		strWeek.Append("	<A target=_self HREF=\"" + string.Format("{0}/Calendar/CalendarMonthWindowLeft.aspx?currentTarget=", WebUtility.AppPath) + Server.UrlEncode(currentTarget) + "&currentDate= " + up + "\">上月</A>&nbsp;" + Convert.ToDateTime(currentDate).ToString("yyyy年MM月") + "&nbsp;<A target=_self HREF=\"" + string.Format("{0}/Calendar/CalendarMonthWindowLeft.aspx?currentTarget=", WebUtility.AppPath) + Server.UrlEncode(currentTarget) + "&currentDate= " + down + "\">下月</A>");
		strWeek.Append("	</caption>");
		strWeek.Append("	<thead>");
		strWeek.Append("	<tr height=\"20\">");
		strWeek.Append("	<th  align=center  WIDTH=\"14%\"  ><span class=\"redFont\" >日</span></th>");
		strWeek.Append("	<th  align=center  WIDTH=\"14%\"  >一</th>");
		strWeek.Append("	<th  align=center  WIDTH=\"14%\"  >二</th>");
		strWeek.Append("	<th  align=center  WIDTH=\"14%\"  >三</th>");
		strWeek.Append("	<th  align=center  WIDTH=\"14%\"  >四</th>");
		strWeek.Append("	<th  align=center  WIDTH=\"14%\"  >五</th>");
		strWeek.Append("	<th  align=center  WIDTH=\"14%\"  ><span class=\"redFont\" >六</span></th>");
		strWeek.Append("	</tr>");
		strWeek.Append("	</thead>");
		strWeek.Append("	<tbody>");

		// 输出 月历 表格的具体日期数据
		currentTarget = Server.HtmlEncode(currentTarget);
		// Emits only as many week rows as needed, computed as 6 - (42 - (n + days)) / 7 with
		// integer division; for example, n = 3 with 31 days gives 6 - 8/7 = 5 rows.
		for (int i = 1; i <= Coulms; i++)
		{
			strWeek.Append("<tr   valign=\"top\">");
			for (int j = 0; j < Rows; j++)
			{
				// Convert.ToInt32 returns 0 for a null string, so empty slots take the blank-cell
				// branch.
				if (Convert.ToInt32(days[(i - 1) * 7 + j]) > 0)
				{
					string calendarDate = Convert.ToDateTime(currentDate).ToString("yyyy-MM-") + days[(i - 1) * 7 + j].ToString();
					// Reformatting zero-pads the day, turning "-5" into "-05", so the string
					// matches today's yyyy-MM-dd text and the filter literals.
					calendarDate = Convert.ToDateTime(calendarDate).ToString("yyyy-MM-dd");

					string today = DateTime.Today.ToString("yyyy-MM-dd");
					// Cells in the last rendered week drop their bottom border.
					if (i == Coulms)
					{
						strWeek.Append("<td  style=\"text-align:center;border-bottom:none;\" >");
					}
					else
					{
						strWeek.Append("<td   style=\"text-align:center;\">");
					}
					// Keeps entries whose BeginDate..EndDate span covers this day, so a multi-day
					// entry marks every day it spans.
					dv.RowFilter = "BeginDate<='" + calendarDate + "' and EndDate>='" + calendarDate + "'";
					// Styling precedence is: a day with entries, then today, then a weekend
					// column, then a plain day link.
					if (dv.Count > 0)
					{
						strWeek.Append("		<a  title=\"查看详细任务\" class=\"dayList\" target='" + currentTarget + "' href=\"" + url + "?currentDate=" + calendarDate + "\">" + Convert.ToDateTime(calendarDate).Day.ToString() + "</a>");
					}
					else
					{
						if (calendarDate == today)
						{
							strWeek.Append("		<a   class=\"calendarShow\" target='" + currentTarget + "' href=\"" + url + "?currentDate=" + calendarDate + "\">" + Convert.ToDateTime(calendarDate).Day.ToString() + "</a>");
						}
						else if (j == 0 || j == 6)
						{
							// Columns 0 and 6 are Sunday and Saturday in this grid.
							strWeek.Append("		<a   class=\"sunDay\" target='" + currentTarget + "' href=\"" + url + "?currentDate=" + calendarDate + "\">" + Convert.ToDateTime(calendarDate).Day.ToString() + "</a>");
						}
						else
						{
							strWeek.Append("		<a  target='" + currentTarget + "' href=\"" + url + "?currentDate=" + calendarDate + "\">" + Convert.ToDateTime(calendarDate).Day.ToString() + "</a>");
						}
					}
				}
				else
				{
					if (i == Coulms)
					{
						strWeek.Append("<td  style=\"border-bottom:none;\" >&nbsp;");
					}
					else
					{
						strWeek.Append("<td >&nbsp;");
					}
				}
				strWeek.Append("</td>");
			}
			strWeek.Append("	</tr>");
		}

		// 输出 月历 表格的尾部
		strWeek.Append("	</tbody>");
		strWeek.Append("</table>");

	}
}
