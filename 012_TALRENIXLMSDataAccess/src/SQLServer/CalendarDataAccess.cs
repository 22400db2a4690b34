/*
 * Wraps the calendar stored procedures, one public method each. Every method builds a fixed
 * SqlParameter array and fills it from a caller-supplied Hashtable or from arguments. The read
 * methods return the DataSet that SqlHelper.ExecuteDataset fills over the LMSRead connection.
 * InsertCalendar, UpdateCalendar and DeleteCalendar run ExecuteNonQuery over LMSWrite and return
 * its affected-row count. No state is kept between calls, so the methods can be called in any
 * order. Values are assigned by array position, so the order of the SqlParameter entries and the
 * order of the value assignments must always stay matched.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer
{
    /// <summary>
    /// 此模块用户完成代办事宜（日历）的数据处理
    /// </summary>
    public class CalendarDataAccess
    {
        #region 获取数据方法
        /// <summary>
        /// 获得全部此人的日历
        /// </summary>
        /// <returns>记录集</returns>
        public DataSet GetCalendarsByType(Hashtable htSearch)
        {
            // This is the only calendar reader that sends no @UserID; just the date text and the
            // display type reach the procedure.
            const string spName = "Calendar_GetCalendarsByType";

            // Both parameters are variable-length strings sized 30 and 10, so text longer than
            // that is not sent in full.
            SqlParameter[] parameter = new SqlParameter[]{
                                                                  new SqlParameter("@currentdate",SqlDbType.VarChar,30),
                                                                  new SqlParameter("@ShowType",SqlDbType.VarChar,10)
                                                              };
            // Hashtable returns null for a missing key, so ToString throws NullReferenceException
            // here. Callers must supply both currentDate (lowercase c) and ShowType under exactly
            // these spellings.
            parameter[0].Value = htSearch["currentDate"].ToString();
            parameter[1].Value = htSearch["ShowType"].ToString();

            // ExecuteDataset runs the procedure on LMSRead with the array above, and the filled
            // set is handed straight back to the caller.
            using (DataSet spResult = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameter))
            {
                return spResult;
            }
        }

        /// <summary>
        /// 通过UserID获得指定月的全部此人的日历
        /// </summary>
        /// <returns>记录集</returns>
        public DataSet GetCalendarsByUserID(Hashtable htSearch)
        {
            // Same inputs as GetCalendarsByType, plus @UserID placed first, which shifts
            // currentDate and ShowType to indexes 1 and 2.
            const string spName = "Calendar_GetCalendarsByUserID";

            SqlParameter[] parameter = new SqlParameter[]{
                                                                    new SqlParameter("@UserID",SqlDbType.Int),
                                                                    new SqlParameter("@currentdate",SqlDbType.VarChar,30),
                                                                    new SqlParameter("@ShowType",SqlDbType.VarChar,10)
                                                             };
            // UserID is put as text into an Int parameter. It is converted when the command runs,
            // so non-numeric text fails at execution rather than here.
            parameter[0].Value = htSearch["UserID"].ToString();
            parameter[1].Value = htSearch["currentDate"].ToString();
            parameter[2].Value = htSearch["ShowType"].ToString();

            using (DataSet spResult = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameter))
            {
                return spResult;
            }
        }

        /// <summary>
        /// 通过UserID获得最新的10条记录
        /// </summary>
        /// <returns>记录集</returns>
        public DataSet GetCalendarsTopByUserID(Hashtable htSearch)
        {
            // Only the user ID is sent; the number and order of the rows returned are decided
            // inside the procedure.
            const string spName = "Calendar_GetCalendarsTopByUserID";

            SqlParameter[] parameter = new SqlParameter[]{
                                                                    new SqlParameter("@UserID",SqlDbType.Int)
                                                             };
            parameter[0].Value = htSearch["UserID"].ToString();

            using (DataSet spResult = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameter))
            {
                return spResult;
            }
        }
        
        /// <summary>
        /// 通过UserID检索符合条件的记录
        /// </summary>
        /// <returns>记录集</returns>
        public DataSet GetCalendarsSearch(Hashtable htSearch)
        {
            const string spName = "Calendar_GetCalendarsSearch";

            // Six inputs sized 30, 30, 20, 100 and 20 characters after the Int user ID. For
            // example, SearchContent longer than 100 characters is cut at the parameter size.
            SqlParameter[] parameter = new SqlParameter[]{
                                                                    new SqlParameter("@UserID",SqlDbType.Int),
                                                                    new SqlParameter("@BeginDate",SqlDbType.VarChar,30),
                                                                    new SqlParameter("@EndDate",SqlDbType.VarChar,30),
                                                                    new SqlParameter("@TimeType",SqlDbType.VarChar,20),
                                                                    new SqlParameter("@SearchContent",SqlDbType.VarChar,100),
                                                                    new SqlParameter("@SearchType",SqlDbType.VarChar,20)
                                                             };
            // All six keys must exist in htSearch, even ones a particular search leaves empty,
            // because each is dereferenced with ToString. An empty string is the way to pass "no
            // filter" without throwing.
            parameter[0].Value = htSearch["UserID"].ToString();
            parameter[1].Value = htSearch["BeginDate"].ToString();
            parameter[2].Value = htSearch["EndDate"].ToString();
            parameter[3].Value = htSearch["TimeType"].ToString();
            parameter[4].Value = htSearch["SearchContent"].ToString();
            parameter[5].Value = htSearch["SearchType"].ToString();
            

            using (DataSet spResult = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameter))
            {
                return spResult;
            }
        }

        /// <summary>
        /// 通过查询时间，检索日历
        /// </summary>
        public DataSet GetCalendarsByDateTime(Hashtable htSearch)
        {
            // Range query for one user. The BeginDate and EndDate text goes through unparsed, so
            // its format must match what the procedure expects.
            const string spName = "Calendar_GetCalendarsByDateTime";

            SqlParameter[] parameter = new SqlParameter[]{
                                                                    new SqlParameter("@UserID",SqlDbType.Int),
                                                                    new SqlParameter("@BeginDate",SqlDbType.VarChar,30),
                                                                    new SqlParameter("@EndDate",SqlDbType.VarChar,30)
                                                             };
            parameter[0].Value = htSearch["UserID"].ToString();
            parameter[1].Value = htSearch["BeginDate"].ToString();
            // Uses the same key names as GetCalendarsSearch, so one Hashtable can feed both
            // methods.
            parameter[2].Value = htSearch["EndDate"].ToString();

            using (DataSet spResult = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameter))
            {
                return spResult;
            }
        }

        /// <summary>
        /// 通过查询时间，检索全天的日历
        /// </summary>
        public DataSet GetCalendarsAllDayByUserID(Hashtable htSearch)
        {
            // Takes a single day (currentDate) rather than a range, together with the user ID.
            const string spName = "Calendar_GetCalendarsAllDayByUserID";

            SqlParameter[] parameter = new SqlParameter[]{
                                                                    new SqlParameter("@UserID",SqlDbType.Int),
                                                                    new SqlParameter("@currentdate",SqlDbType.VarChar,30)
                                                             };
            parameter[0].Value = htSearch["UserID"].ToString();
            parameter[1].Value = htSearch["currentDate"].ToString();

            using (DataSet spResult = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameter))
            {
                return spResult;
            }
        }
        /// <summary>
        /// 通过CalendarID获得指定记录
        /// </summary>
        /// <returns>记录集</returns>
        public DataSet GetCalendarByCalendarID(int CalendarID)
        {
            // Takes a typed int instead of a Hashtable, so there is no missing-key case and no
            // text conversion.
            const string spName = "Calendar_GetCalendarByCalendarID";

            SqlParameter[] parameter = new SqlParameter[]{
                                                                    new SqlParameter("@CalendarID",SqlDbType.Int,4)
                                                             };
            // The int is assigned directly; any value is sent, and a CalendarID with no match
            // simply yields whatever the procedure returns.
            parameter[0].Value = CalendarID;

            using (DataSet spResult = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameter))
            {
                return spResult;
            }
        }
        #endregion

        #region 数据插入
        /// <summary>
        /// 新建日历资料
        /// </summary>
        /// <param name="ht">存储传入变量的HashTable，在逻辑层进行数据封装</param>
        /// <returns>返回影响的行数</returns>
        public int InsertCalendar(Hashtable ht)
        {
            const string spName = "Calendar_InsertCalendar";
            // BeginDate and EndDate are sized 20 here, not the 30 used by the readers. IsAllDay
            // and IsTip are single characters, so flag strings longer than one character are not
            // sent whole.
            SqlParameter[] parameter = new SqlParameter[]{
                                                                  new SqlParameter("@UserID",SqlDbType.Int),
                                                                  new SqlParameter("@Title",SqlDbType.VarChar,100),
                                                                  new SqlParameter("@Content",SqlDbType.Text),
                                                                  new SqlParameter("@BeginDate",SqlDbType.VarChar,20),
                                                                  new SqlParameter("@EndDate",SqlDbType.VarChar,20),
                                                                  new SqlParameter("@IsAllDay",SqlDbType.Char,1),
                                                                  new SqlParameter("@CalendarLevel",SqlDbType.VarChar,2),
                                                                  new SqlParameter("@IsTip",SqlDbType.Char,1),
                                                                  new SqlParameter("@TipTime",SqlDbType.Int)
                                                              };
            // All nine keys, UserID through TipTime, are required. Every value is converted with
            // ToString, including UserID and TipTime for the Int parameters, which are converted
            // back to integers when the command runs.
            parameter[0].Value = ht["UserID"].ToString();
            parameter[1].Value = ht["Title"].ToString();
            parameter[2].Value = ht["Content"].ToString();
            parameter[3].Value = ht["BeginDate"].ToString();
            parameter[4].Value = ht["EndDate"].ToString();
            parameter[5].Value = ht["IsAllDay"].ToString();
            parameter[6].Value = ht["CalendarLevel"].ToString();
            parameter[7].Value = ht["IsTip"].ToString();
            parameter[8].Value = ht["TipTime"].ToString();
            
            // Returns ExecuteNonQuery's affected-row count. No output parameter is declared, so
            // the new record's ID is not handed back to the caller.
            return SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameter);
        }
        #endregion

        #region 数据更改
        /// <summary>
        /// 更改日历
        /// </summary>
        /// <param name="ht">存储传入变量的HashTable，在逻辑层进行数据封装</param>
        /// <returns>返回影响的行数</returns>
        public int UpdateCalendar(Hashtable ht)
        {
            const string spName = "Calendar_UpdateCalendar";
            // Has no @UserID, and @CalendarID sits last. Every field therefore sits one index
            // lower than in InsertCalendar, and CalendarID is at index 8.
            SqlParameter[] parameter = new SqlParameter[]{
                                                                  new SqlParameter("@Title",SqlDbType.VarChar,100),
                                                                  new SqlParameter("@Content",SqlDbType.Text),
                                                                  new SqlParameter("@BeginDate",SqlDbType.VarChar,20),
                                                                  new SqlParameter("@EndDate",SqlDbType.VarChar,20),
                                                                  new SqlParameter("@IsAllDay",SqlDbType.Char,1),
                                                                  new SqlParameter("@CalendarLevel",SqlDbType.VarChar,2),
                                                                  new SqlParameter("@IsTip",SqlDbType.Char,1),
                                                                  new SqlParameter("@TipTime",SqlDbType.Int),
                                                                  new SqlParameter("@CalendarID", SqlDbType.Int)
                                                              };
            parameter[0].Value = ht["Title"].ToString();
            parameter[1].Value = ht["Content"].ToString();
            parameter[2].Value = ht["BeginDate"].ToString();
            parameter[3].Value = ht["EndDate"].ToString();
            parameter[4].Value = ht["IsAllDay"].ToString();
            parameter[5].Value = ht["CalendarLevel"].ToString();
            parameter[6].Value = ht["IsTip"].ToString();
            parameter[7].Value = ht["TipTime"].ToString();
            // CalendarID selects the row to change and must be present in ht like the other eight
            // keys.
            parameter[8].Value = ht["CalendarID"].ToString();
            
            // The count returned is whatever ExecuteNonQuery reports for the procedure on
            // LMSWrite.
            return SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameter);
        }
        #endregion

        #region 数据删除

        /// <summary>
        /// 删除日历中的数据
        /// </summary>
        /// <returns>影响行数</returns>
        public int DeleteCalendar(string CalendarIDList,string UserID)
        {
            const string spName = "Calendar_DeleteCalendarByList";            
            // The whole ID list travels as one NText value, so any number of calendars are removed
            // in a single call. How the list is split is left to the procedure.
            SqlParameter[] parameter = new SqlParameter[]{
                                                                  new SqlParameter("@CalendarIDList",SqlDbType.NText),
                                                                  new SqlParameter("@UserID",SqlDbType.Int)
                                                              };
            parameter[0].Value = CalendarIDList;
            // UserID arrives as a string and is converted for the Int parameter at execution, so
            // it must be numeric text.
            parameter[1].Value = UserID;

            return SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameter);
        }

        #endregion
    }
}
