/*
 * Writes page-visit and courseware-visit log rows, and reads log reports, by calling SQL Server
 * stored procedures through the Data Application Block's SqlHelper. Nearly every method follows
 * one pattern. It looks up a parameter array in SqlHelperParameterCache under the connection
 * string and procedure name, builds and caches the array on a miss, fills the values by array
 * position, then executes. Load and quit methods come in pairs tied by an ID. Page and courseware
 * loads take a Guid from the caller, while the courseware-view load gets an int ID back from the
 * database, and the matching quit method expects that ID. All calls use the LoggingWrite
 * connection except GetCourseListbyTerminal, which uses LMSRead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using log4net;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Logging
{
    /// <summary>
    /// The class declares no fields, so instances carry no state of their own. The only shared
    /// state is the parameter cache reached through static calls, keyed by connection string plus
    /// the exact procedure text. The sp string must therefore stay identical between the lookup and
    /// the CacheParameterSet call in each method.
    /// </summary>
    public class LmsUserRequestLogDataAccess
    {
        /// <summary>
        /// Records a page load under requestPageID. A later QuitPage with the same Guid refers to
        /// this visit, so the caller must create the Guid and keep it until the page is left.
        /// </summary>
        public void LoadPage(Guid requestPageID, string userName, string currentPage, DateTime loginDate, string userType,
                             string remoteIp, string visitFrom)
        {
            string sp = "[dbo].[AddUserLog]";
            // On the first call for this procedure the lookup finds nothing and returns null, so
            // the array is built and stored. Later calls take the cached set instead.
            SqlParameter[] paramList = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sp);
            if (paramList == null)
            {
                // The order of this array is the contract for the positional assignments below.
                // Inserting or reordering an entry shifts every paramList[n] and sends values to
                // the wrong parameter. The declared sizes cap the text sent; for example, a
                // 40-character user name is cut to 30 by SqlClient.
                paramList = new SqlParameter[]{
				    new SqlParameter("@RequestPageID", SqlDbType.UniqueIdentifier),
                    new SqlParameter("@UserName", SqlDbType.VarChar, 30),
                    new SqlParameter("@CurrentPage", SqlDbType.VarChar, 512),
                    new SqlParameter("@LoginDate", SqlDbType.DateTime),
                    new SqlParameter("@UserType", SqlDbType.VarChar, 30),
                    new SqlParameter("@remoteip", SqlDbType.VarChar, 30),
                    new SqlParameter("@vwhere", SqlDbType.VarChar, 80)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sp, paramList);
            }
            // Values are set by index, not by name. A null string is passed as a null reference
            // and is not converted to DBNull.Value here.
            paramList[0].Value = requestPageID;
            paramList[1].Value = userName;
            paramList[2].Value = currentPage;
            paramList[3].Value = loginDate;
            paramList[4].Value = userType;
            paramList[5].Value = remoteIp;
            paramList[6].Value = visitFrom;

            // Runs the procedure for its side effect only, and the returned row count is
            // discarded.
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sp, paramList);
        }

        /// <summary>
        /// Closes the visit opened by LoadPage. It carries only the Guid, so the same value
        /// LoadPage received must be passed.
        /// </summary>
        public void QuitPage(Guid requestPageID)
        {
            string sp = "[dbo].[AddUserLogUnload]";
            SqlParameter[] paramList = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sp);
            if (paramList == null)
            {
                paramList = new SqlParameter[]{
				    new SqlParameter("@RequestPageID", SqlDbType.UniqueIdentifier)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sp, paramList);
            }
            paramList[0].Value = requestPageID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sp, paramList);
        }

        /// <summary>
        /// Returns the first column of every row from the enabled-URL procedure, in the order the
        /// procedure returns them. No rows gives an empty list, not null. The procedure takes no
        /// parameters, so the cache step is skipped.
        /// </summary>
        public List<string> GetLogEnabledUrls()
        {
            List<string> urls = new List<string>();
            string sp = "[dbo].[Pr_UserLog_PageKeyType_GetEnabledUrl]";
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sp))
            {
                while (reader.Read())
                {
                    // GetString needs a non-null value. A NULL in this column throws
                    // SqlNullValueException, and the URLs already read are lost with the local
                    // list.
                    urls.Add(reader.GetString(0));
                }
            }
            return urls;
        }

        /// <summary>
        /// Courseware counterpart of LoadPage with ten positional parameters. CourseWareQuitPage
        /// must later receive the same requestPageID.
        /// </summary>
        public void CourseWareLoadPage(Guid requestPageID, string StudentCode, string userName, string ClassName, int CourseID, string CourseName, int CourseWareID, string CourseWareName, string UserType, string ClientIP)
        {
            string sp = "[dbo].[AddCourseWareLog]";
            SqlParameter[] paramList = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sp);
            if (paramList == null)
            {
                paramList = new SqlParameter[]{
				    new SqlParameter("@RequestPageID", SqlDbType.UniqueIdentifier),
				    new SqlParameter("@StudentCode", SqlDbType.VarChar,30),
				    new SqlParameter("@UserName", SqlDbType.VarChar,20),
				    new SqlParameter("@ClassName", SqlDbType.VarChar,50),
				    new SqlParameter("@CourseID", SqlDbType.Int),
				    new SqlParameter("@CourseName", SqlDbType.VarChar,100),
				    new SqlParameter("@CoursewareID", SqlDbType.Int),
				    new SqlParameter("@CoursewareName", SqlDbType.VarChar,200),
				    new SqlParameter("@Usertype", SqlDbType.VarChar,50),
                    new SqlParameter("@ClientIP", SqlDbType.VarChar,20)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sp, paramList);
            }
            // Entries 4 and 6 receive the int values CourseID and CourseWareID. Every other entry
            // follows the string order of the array above.
            paramList[0].Value = requestPageID;
            paramList[1].Value = StudentCode;
            paramList[2].Value = userName;
            paramList[3].Value = ClassName;
            paramList[4].Value = CourseID;
            paramList[5].Value = CourseName;
            paramList[6].Value = CourseWareID;
            paramList[7].Value = CourseWareName;
            paramList[8].Value = UserType;
            paramList[9].Value = ClientIP;

            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sp, paramList);
        }

        /// <summary>
        /// Ends the courseware visit opened by CourseWareLoadPage, identified only by its Guid.
        /// </summary>
        public void CourseWareQuitPage(Guid requestPageID)
        {
            string sp = "[dbo].[AddCourseWareLogUnload]";
            SqlParameter[] paramList = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sp);
            if (paramList == null)
            {
                paramList = new SqlParameter[]{
				    new SqlParameter("@RequestPageID", SqlDbType.UniqueIdentifier)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sp, paramList);
            }
            paramList[0].Value = requestPageID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sp, paramList);
        }

        public void CourseWareViewLoadPage(ref int CourseWareViewID, string StudentCode, string userName, string ClassName, int CourseID, string CourseName, int CourseWareID, string CourseWareName, string UserType, string ClientIP)
        {
            string sp = "[dbo].[AddCourseWareViewLog]";
            SqlParameter[] paramList = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sp);
            if (paramList == null)
            {
                paramList = new SqlParameter[]{
				    new SqlParameter("@CourseWareViewID", SqlDbType.Int,4,ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
				    new SqlParameter("@StudentCode", SqlDbType.VarChar,30),
				    new SqlParameter("@UserName", SqlDbType.VarChar,20),
				    new SqlParameter("@ClassName", SqlDbType.VarChar,50),
				    new SqlParameter("@CourseID", SqlDbType.Int),
				    new SqlParameter("@CourseName", SqlDbType.VarChar,100),
				    new SqlParameter("@CoursewareID", SqlDbType.Int),
				    new SqlParameter("@CoursewareName", SqlDbType.VarChar,200),
				    new SqlParameter("@Usertype", SqlDbType.VarChar,50),
                    new SqlParameter("@ClientIP", SqlDbType.VarChar,20)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sp, paramList);
            }
            // Entry 0 is skipped because it is output-only. Only entries 1 to 9 are inputs.
            paramList[1].Value = StudentCode;
            paramList[2].Value = userName;
            paramList[3].Value = ClassName;
            paramList[4].Value = CourseID;
            paramList[5].Value = CourseName;
            paramList[6].Value = CourseWareID;
            paramList[7].Value = CourseWareName;
            paramList[8].Value = UserType;
            paramList[9].Value = ClientIP;

            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sp, paramList);
            // Reads the output after execution. If the procedure leaves it NULL, Value is DBNull,
            // the int cast throws InvalidCastException, and the ref argument keeps its old value.
            CourseWareViewID = (int)paramList[0].Value;
        }

        /// <summary>
        /// The array order (CourseID, StartDate, EndDate) differs from the method's argument order.
        /// The indexed assignments below follow the array, not the signature. The procedure's
        /// result sets are returned as a DataSet.
        /// </summary>
        public DataSet GetCourseViewCountByEachDays(DateTime StartDate, DateTime EndDate, int CourseID)
        {
            string sp = "[dbo].[GetViewCountByEachDays]";
            SqlParameter[] paramList = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sp);
            if (paramList == null)
            {
                paramList = new SqlParameter[]{
				    new SqlParameter("@CourseID", SqlDbType.Int),
				    new SqlParameter("@StartDate", SqlDbType.DateTime),
				    new SqlParameter("@EndDate", SqlDbType.DateTime)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sp, paramList);
            }

            paramList[0].Value = CourseID;
            paramList[1].Value = StartDate;
            paramList[2].Value = EndDate;

            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sp, paramList);
        }

        /// <summary>
        /// Takes the int ID written back by CourseWareViewLoadPage, not a Guid. Passing a value
        /// that method never returned gives the procedure an ID with no matching load.
        /// </summary>
        public void CourseWareViewQuitPage(int CourseWareViewID)
        {
            string sp = "[dbo].[AddCourseWareViewLogUnload]";
            SqlParameter[] paramList = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sp);
            if (paramList == null)
            {
                paramList = new SqlParameter[]{
				    new SqlParameter("@CourseWareViewID", SqlDbType.Int)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sp, paramList);
            }
            paramList[0].Value = CourseWareViewID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sp, paramList);
        }

        /// <summary>
        /// Returns the procedure's result sets for one studentCode, which the parameter size caps
        /// at 30 characters.
        /// </summary>
        public DataSet GetCoursewareLogByUser(string studentCode)
        {
            string sp = "[dbo].[getCoursewareLogByUser]";
            SqlParameter[] paramList = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sp);
            if (paramList == null)
            {
                paramList = new SqlParameter[]{
				    new SqlParameter("@studentCode", SqlDbType.VarChar,30)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sp, paramList);
            }
            paramList[0].Value = studentCode;

            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sp, paramList);
        }

        /// <summary>
        /// Both codes are sent as VarChar(10), so longer values are truncated before reaching the
        /// procedure.
        /// </summary>
        public DataSet GetCoursewareLogforSolrarix(string UniversityCode,string Lcentercode) {
            string sp = "[dbo].[getCoursewareLogforSolrarix]";
            SqlParameter[] paramList = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sp);
            if (paramList == null)
            {
                paramList = new SqlParameter[]{
				    new SqlParameter("@UniversityCode", SqlDbType.VarChar,10),
                    new SqlParameter("@Lcentercode", SqlDbType.VarChar, 10)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sp, paramList);
            }
            paramList[0].Value = UniversityCode;
            paramList[1].Value = Lcentercode;

            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sp, paramList);
        }

        /// <summary>
        /// UniversityCode and HotStatus are sized at 5 characters here, not 10 as in the Solrarix
        /// query. A six-character university code, for example, reaches the procedure as its first
        /// five. Count is passed unchanged as an int.
        /// </summary>
        public DataSet GetCoursewareClickStatistic(string UniversityCode, int CourseID, string HotStatus,  int Count)
        {
            string sp = "[dbo].[Pr_CourseWare_ClickStatistic]";
            SqlParameter[] paramList = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sp);
            if (paramList == null)
            {
                paramList = new SqlParameter[]{
				    new SqlParameter("@UniversityCode", SqlDbType.VarChar,5),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@hotstatus", SqlDbType.VarChar,5),
                    new SqlParameter("@count", SqlDbType.Int)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sp, paramList);
            }
            paramList[0].Value = UniversityCode;
            paramList[1].Value = CourseID;
            paramList[2].Value = HotStatus;
            paramList[3].Value = Count;

            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sp, paramList);
        }

        /// <summary>
        /// Returns the result sets for one course and courseware pair. Both IDs are ints and need
        /// no size limit.
        /// </summary>
        public DataSet GetCoursewareStudentClickList(int CourseID, int CoursewareID)
        {
            string sp = "[dbo].[Pr_CourseWare_StudentClickList]";
            SqlParameter[] paramList = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sp);
            if (paramList == null)
            {
                paramList = new SqlParameter[]{
				    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@CoursewareID", SqlDbType.Int)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sp, paramList);
            }
            paramList[0].Value = CourseID;
            paramList[1].Value = CoursewareID;

            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sp, paramList);
        }

        /// <summary>
        /// Uses the LMSRead connection for both the cache lookup and the call. Its cache entry is
        /// therefore separate from the LoggingWrite entries above.
        /// </summary>
        public string GetCourseListbyTerminal(string UniversityCode, string TerminalType)
        {
            string sp = "[dbo].[Pr_Courseware_GetCourseListbyTerminal]";
            SqlParameter[] paramList = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sp);
            if (paramList == null)
            {
                paramList = new SqlParameter[]{
				    new SqlParameter("@UniversityCode", SqlDbType.VarChar,5),
                    new SqlParameter("@TerminalType", SqlDbType.VarChar,5)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sp, paramList);
            }
            paramList[0].Value = UniversityCode;
            paramList[1].Value = TerminalType;
            // ExecuteScalar yields only the first column of the first row. If the procedure
            // returns no rows, the result is null and ToString throws NullReferenceException.
            return SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, sp, paramList).ToString();

        }
    }
}
