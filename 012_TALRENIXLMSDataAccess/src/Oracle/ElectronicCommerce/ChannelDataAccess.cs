/*
 * Reads channel data from Oracle. It lists the channel IDs mapped to a university, looks up a
 * channel's name, and lists the top-level main types shown for a university, channel and way. Each
 * method builds its own named-parameter collection and opens an OracleHelper on the shared
 * connection string. It then runs one query into a DataTable and closes the helper. The only state
 * the methods share is the static SQL template that GetMainTypeList runs.
 */
using System;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;
using System.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce
{
    /// <summary>
    /// 本类负责频道
    /// </summary>
    public class ChannelDataAccess
    {
        /// <summary>
        /// 获取某大学包含的频道
        /// </summary>
        /// <param name="universityCode">大学编码</param>
        /// <returns>频道编码</returns>
        public DataTable GetChannelByUniversityCode(string universityCode)
        {
            OracleParameterCollection paras = new OracleParameterCollection();
            paras.Add("UNIVERSITYCODE", OracleType.VarChar).Value = universityCode;
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            // Group by CHANNELID collapses the per-main-type mapping rows, so a channel mapped to
            // three main types still comes back as one row.
            string sql = @"select CHANNELID from EC_CHANNEL_PRODUCTMAINTYPE
                            WHERE UNIVERSITYCODE=:UNIVERSITYCODE Group by CHANNELID";
            DataTable resultTable = null;
            try
            {
                resultTable = helper.ExecuteDataTable(CommandType.Text, sql, paras);
            }
            finally {
                // CloseDb sits in finally so the connection is released even when the query
                // throws; in that case the exception propagates and nothing is returned.
                helper.CloseDb();            
            }
            return resultTable;
        }

        /// <summary>
        /// 大分类SQL扩展串(模板)
        /// </summary>
        static string GetMainTypeSqlTemplate = @"
            SELECT
                 a.PRODUCTMAINTYPEID
                ,PRODUCTMAINTYPENAME
                ,UNIVERSITYCODE
                ,PRODUCTMAINTYPECODE
                ,(SELECT MIN(PRODUCTMAINTYPEID) FROM ec_ProductMainType C WHERE C.PARENTPRODUCTMAINTYPEID=a.PRODUCTMAINTYPEID) AS DefaultSubMainTypeID
                ,nvl(b.IMAGEFilePath,'http://203.0.113.10/Attachment/ProductImageFile/201005071713403002.jpg') as ImageFilePath
                ,a.Type
            FROM ec_ProductMainType a
            LEFT JOIN LMS_PRODUCTTypeImage b on b.PRODUCTMAINTYPEID = a.PRODUCTMAINTYPEID AND TERMIALTYPECODE = 1
            WHERE a.way=:type and PARENTPRODUCTMAINTYPEID=0 AND 
                a.PRODUCTMAINTYPEID in (select PRODUCTMAINTYPEID from EC_CHANNEL_PRODUCTMAINTYPE where
                        UNIVERSITYCODE =:UniversityCode And ChannelID =:ChannelID) 
            ORDER BY SAMELEVELNO ASC";

        /// <summary>
        /// 根据频道编号获频道名
        /// </summary>
        /// <param name="channelID">频道编号</param>
        /// <returns>频道名</returns>
        public string GetChannelNameByID(string channelID)
        {
            // Stays empty when no EC_CHANNEL row has this ID, so callers get "" rather than null
            // for an unknown channel.
            string channelName = "";                  

            string sql = "select CHANNELNAME from EC_CHANNEL WHERE CHANNELID = :CHANNELID";
            OracleParameterCollection paras = new OracleParameterCollection();
            // The string ID is bound to a Number parameter.
            paras.Add("CHANNELID", OracleType.Number).Value = channelID;
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            try
            {
                DataTable resultTable=helper.ExecuteDataTable(CommandType.Text, sql, paras);
                if (resultTable.Rows.Count > 0) {
                    // Only the first matching row is read; Convert.ToString turns a DBNull name
                    // into "".
                    channelName = Convert.ToString(resultTable.Rows[0]["CHANNELNAME"]);
                }
            }
            finally {
                helper.CloseDb();
            }
            return channelName;
        }
        /// <summary>
        /// 该方法用于获取大分类列表
        /// </summary>
        /// <param name="universityCode"></param>
        /// <param name="channelID"></param>
        /// <returns></returns>
        public DataTable GetMainTypeList(String universityCode,String channelID,string type)
        {
            // Parameters are matched to the :UniversityCode, :ChannelID and :type placeholders by
            // name, not by the order they are added.
            OracleParameterCollection paras = new OracleParameterCollection();
            paras.Add("UniversityCode", OracleType.VarChar).Value = universityCode;
            paras.Add("ChannelID", OracleType.Number).Value = channelID;
            paras.Add("type", OracleType.VarChar).Value = type;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            // The template keeps only types with no parent (PARENTPRODUCTMAINTYPEID=0) whose way
            // equals the type argument and that are mapped to this university and channel, sorted
            // by SAMELEVELNO. DefaultSubMainTypeID is the smallest child type ID, or null when the
            // type has no children. The LEFT JOIN keeps types that have no image row, and nvl then
            // supplies a fixed default path.
            DataTable tableDetails = helper.ExecuteDataTable(CommandType.Text, GetMainTypeSqlTemplate, paras);
            helper.CloseDb();
            return tableDetails;
        }
    }
}
