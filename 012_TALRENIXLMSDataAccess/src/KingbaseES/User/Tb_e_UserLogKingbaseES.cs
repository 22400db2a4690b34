/*
 * Writes login records to the KingbaseES tb_e_UserLog table over ODBC and reads back a user's most
 * recent record. Add inserts the user ID, client IP and time, and sends NULL for a missing IP or
 * an unset time. GetById selects one row for a user, ordered by CreateTime descending, and maps it
 * with the reader helper. Both methods get their parameter array from OdbcHelperParameterCache by
 * connection string and SQL text, building and storing it on a miss.
 */
using System;
using System.Text;
using System.Data.Odbc;
using System.Data;

using OdbcSpace;

using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.DataAccess.KingbaseES.User;

namespace TALRENIX.LMS.DataAccess.KingbaseES.User
{
    /// <summary>
    /// Tb_e_UserLog 的摘要说明。
    /// </summary>
    public class Tb_e_UserLogKingbaseES
    {
        public Tb_e_UserLogKingbaseES()
        { }


        #region Tb_e_UserLog
        public void Add(Tb_e_UserLog tb_e_UserLog)
        {
            string sqlText = "insert into \"tb_e_UserLog\"(\"UserID\",\"ClientIP\",\"CreateTime\")values(?,?,?)";

            // The cached array holds four parameters for an insert with three markers: slot 0 is
            // an output parameter and slots 1 to 3 carry the values.
            OdbcParameter[] parameters = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sqlText);
            if (parameters == null)
            {
                parameters = new OdbcParameter[] {
                    new OdbcParameter("?",OdbcType.Int,4,ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
                    new OdbcParameter("?",OdbcType.Int),
                    new OdbcParameter("?",OdbcType.NVarChar,50),
                    new OdbcParameter("?",OdbcType.DateTime)};

                OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sqlText, parameters);
            }

            parameters[1].Value = tb_e_UserLog.UserID;
            // A null ClientIP is sent as DBNull.Value, which ODBC passes as SQL NULL.
            if (tb_e_UserLog.ClientIP != null)
            {
                parameters[2].Value = tb_e_UserLog.ClientIP;
            }
            else
            {
                parameters[2].Value = DBNull.Value;
            }
            // DateTime.MinValue counts as unset, so a log whose CreateTime was never assigned
            // stores NULL instead of that minimum date.
            if (tb_e_UserLog.CreateTime != DateTime.MinValue)
            {
                parameters[3].Value = tb_e_UserLog.CreateTime;
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }

            // A new three-element array is passed so that the statement's three markers line up
            // with UserID, ClientIP and CreateTime, in that order.
            OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, sqlText, new OdbcParameter[] { parameters[1], parameters[2], parameters[3] });

            // The output slot is not sent with the insert, so LogID is copied only when it holds an
            // int.
            if (parameters[0].Value is int)
                tb_e_UserLog.LogID = (int)(parameters[0].Value);

        }
        #region getbyID 修改处-- mssql修改。
        /// <summary>
        /// Takes a user ID, not a log ID, and returns a single log row: the one with the latest
        /// CreateTime for that user, or null when the user has no log.
        /// </summary>
        public Tb_e_UserLog GetById(int UserID)
        {
            Tb_e_UserLog tb_e_UserLog = null;

            string sqlText = "select top 1 \"LogID\",\"UserID\",\"ClientIP\",\"CreateTime\" from \"tb_e_UserLog\" WHERE \"UserID\"= ? order by \"CreateTime\" desc";

            OdbcParameter[] parameters = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sqlText);
            if (parameters == null)
            {
                parameters = new OdbcParameter[] {
     
                 new OdbcParameter("?",OdbcType.Int)
                };

                OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sqlText, parameters);
            }

            parameters[0].Value = UserID;

            using (OdbcDataReader reader = OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, sqlText, parameters))
            {
                if (reader.Read())
                    tb_e_UserLog = KingbaseESTb_e_UserLogFromDataReader(reader);
            }

            return tb_e_UserLog;
        }
        #endregion

        #region KingbaseESTb_e_UserLogFromDataReader - mssql修改
        /// <summary>
        /// Maps all four log columns, leaving any NULL column at its default.
        /// </summary>
        private Tb_e_UserLog KingbaseESTb_e_UserLogFromDataReader(OdbcDataReader reader)
        {
            Tb_e_UserLog tb_e_UserLog = new Tb_e_UserLog();

            int ordinal;

            ordinal = reader.GetOrdinal("LogID");
            if (!reader.IsDBNull(ordinal))
            {
                tb_e_UserLog.LogID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("UserID");
            if (!reader.IsDBNull(ordinal))
            {
                tb_e_UserLog.UserID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ClientIP");
            if (!reader.IsDBNull(ordinal))
            {
                tb_e_UserLog.ClientIP = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(ordinal))
            {
                tb_e_UserLog.CreateTime = reader.GetDateTime(ordinal);
            }
            return tb_e_UserLog;
        }

        #endregion
        #endregion

    }
}
