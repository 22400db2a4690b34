/*
 * Passes calendar queries and changes straight through to CalendarDataAccess and returns its
 * DataSet or int unchanged. Search methods take a Hashtable of parameters whose keys are read only
 * by the data layer, so nothing is checked here. Every method builds a fresh data-access object,
 * so no state is shared between calls and no call order is required.
 */
using System.Collections;
using System.Data;
using System.Transactions;

using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.DataAccess.SQLServer;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic
{
    /// <summary>
    /// Holds no fields, so instances can be created freely and each call stands alone.
    /// </summary>
    public class CalendarLogic
    {
        /// <summary>
        /// 根据类型查询日程
        /// </summary>
        /// <param name="htSearch">参数集合</param>
        /// <returns>DataSet</returns>
        public DataSet GetCalendarsByType(Hashtable htSearch)
        {
            // A new CalendarDataAccess per call keeps calls from sharing any state; the same
            // pattern repeats in every method below.
            CalendarDataAccess da = new CalendarDataAccess();
            // The Hashtable is forwarded untouched, so a missing or misnamed key surfaces only in
            // the data layer.
            return da.GetCalendarsByType(htSearch);
        }

        /// <summary>
        /// 根据用户ID查询日程
        /// </summary>
        /// <param name="htSearch">参数集合</param>
        /// <returns>DataSet</returns>
        public DataSet GetCalendarsByUserID(Hashtable htSearch)
        {
            CalendarDataAccess da = new CalendarDataAccess();
            return da.GetCalendarsByUserID(htSearch);
        }

        /// <summary>
        /// 根据用户ID查询日程 取前三条数据
        /// </summary>
        /// <param name="htSearch">参数集合</param>
        /// <returns>DataSet</returns>
        public DataSet GetCalendarsTopByUserID(Hashtable htSearch)
        {
            CalendarDataAccess da = new CalendarDataAccess();
            // The limit on returned rows is applied inside the data layer; this method passes no
            // count of its own.
            return da.GetCalendarsTopByUserID(htSearch);
        }

        /// <summary>
        /// 查询日程是否有重复
        /// </summary>
        /// <param name="htSearch">参数集合</param>
        /// <returns>DataSet</returns>
        public DataSet GetCalendarsSearch(Hashtable htSearch)
        {
            CalendarDataAccess da = new CalendarDataAccess();
            // Returns a DataSet rather than a flag, so callers decide whether a duplicate exists
            // by inspecting the returned rows.
            return da.GetCalendarsSearch(htSearch);
        }

        /// <summary>
        /// 根据开始日期和结束日期查询在此阶段内的日程安排
        /// </summary>
        /// <param name="htSearch">参数集合</param>
        /// <returns>DataSet</returns>
        public DataSet GetCalendarsByDateTime(Hashtable htSearch)
        {
            CalendarDataAccess da = new CalendarDataAccess();
            return da.GetCalendarsByDateTime(htSearch);
        }

        /// <summary>
        /// 根据开始日期和结束日期查询在此阶段内的日程安排 (全天事件)
        /// </summary>
        /// <param name="htSearch">参数集合</param>
        /// <returns>DataSet</returns>
        public DataSet GetCalendarsAllDayByUserID(Hashtable htSearch)
        {
            CalendarDataAccess da = new CalendarDataAccess();
            return da.GetCalendarsAllDayByUserID(htSearch);
        }

        /// <summary>
        /// 根据还日历ID查询日历
        /// </summary>
        /// <param name="CalendarID">日历ID</param>
        /// <returns>DataSet</returns>
        public DataSet GetCalendarByCalendarID(int CalendarID)
        {
            CalendarDataAccess da = new CalendarDataAccess();
            // CalendarID is passed as given; an ID with no match yields whatever the data layer
            // returns, with no not-found check here.
            return da.GetCalendarByCalendarID(CalendarID);
        }

        /// <summary>
        /// 添加日程
        /// </summary>
        /// <param name="ht">参数Hashtable</param>
        /// <returns>结果</returns>
        public int AddCalendar(Hashtable ht)
        {
            CalendarDataAccess da = new CalendarDataAccess();
            // The int from the insert is returned as is; its meaning (row count or new ID) is
            // defined by InsertCalendar.
            return da.InsertCalendar(ht);
        }

        /// <summary>
        /// 修改日程
        /// </summary>
        /// <param name="ht">参数Hashtable</param>
        /// <returns>结果</returns>
        public int ModifyCalendar(Hashtable ht)
        {
            CalendarDataAccess da = new CalendarDataAccess();
            return da.UpdateCalendar(ht);
        }

        /// <summary>
        /// 删除日程
        /// </summary>
        /// <param name="CalendarIDList">日历ID集合</param>
        /// <param name="UserID">用户ID</param>
        /// <returns>结果</returns>
        public int DeleteCalendar(string CalendarIDList, string UserID)
        {
            CalendarDataAccess da = new CalendarDataAccess();
            // CalendarIDList is one string handed over unparsed, so its separator format and any
            // match against UserID are settled in the data layer.
            return da.DeleteCalendar(CalendarIDList, UserID);
        }
    }
}
