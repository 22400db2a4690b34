/*
 * Loads named connection strings from the application configuration in static field initializers,
 * which run once when the class is first used. If a required entry is missing, the indexer yields
 * null and reading ConnectionString on it throws. That failure surfaces as a type initialization
 * error on first access. The fields are public static and not readonly, so any caller can reassign
 * them.
 */
using System.Configuration;

namespace TALRENIX.LMS.DataAccess
{
    /// <summary>
    /// 数据库连接字符串管理类
    /// </summary>
    public static class ConnectionString
    {
        public static string LMSRead = ConfigurationManager.ConnectionStrings["LMS_Read"].ConnectionString;
        /// <summary>
        /// Falls back to the LMS_Read string when no LMS_NewRead entry exists, so this field is the
        /// only one that tolerates a missing entry.
        /// </summary>
        public static string LMSNewRead = ConfigurationManager.ConnectionStrings["LMS_NewRead"] == null ? ConfigurationManager.ConnectionStrings["LMS_Read"].ConnectionString : ConfigurationManager.ConnectionStrings["LMS_NewRead"].ConnectionString;
        public static string LMSWrite = ConfigurationManager.ConnectionStrings["LMS_Write"].ConnectionString;
        /// <summary>
        /// Reads the same two entries as LMSRead and LMSWrite, so the interactive fields hold
        /// identical values unless reassigned.
        /// </summary>
        public static string LMSRead_Interactive = ConfigurationManager.ConnectionStrings["LMS_Read"].ConnectionString;
        public static string LMSWrite_Interactive = ConfigurationManager.ConnectionStrings["LMS_Write"].ConnectionString;
        public static string OracleConn = ConfigurationManager.ConnectionStrings["Oracle_Conn"].ConnectionString;
        public static string KingbaseES = ConfigurationManager.ConnectionStrings["KingbaseES"].ConnectionString;

        public static string LoggingWrite = ConfigurationManager.ConnectionStrings["Logging_Write"].ConnectionString;
        public static string CourseWareRead = ConfigurationManager.ConnectionStrings["CourseWare_Read"].ConnectionString;
        public static string CourseBBSWrite = ConfigurationManager.ConnectionStrings["CourseBBS_Write"].ConnectionString;

        /// <summary>
        /// The {0} placeholder takes the workbook path, and HDR=Yes makes the Jet Excel provider
        /// treat the first row as column names.
        /// </summary>
        public static string ExcelFile = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=Yes\"";
    }
}
