/*
 * Static facade that forwards report-tree listing, permission filtering, serialization and XML
 * saving to ReportServerOperate and adds no logic of its own.
 */
using TALRENIX.LMS.BusinessEntities.LMSReports;

namespace TALRENIX.LMS.BusinessLogic.LMSReports
{
    public class ReportsOperate
    {
        public static SourceTree ReportsListAll()
        {
            return ReportServerOperate.ReportsListAll();
        }

        public static SourceTree ReportsListForPermission(SourceTree sourceTree, string userName)
        {
            return ReportServerOperate.ReportsListForPermission(sourceTree, userName);
        }

        public static string SerializerReportsListAll()
        {
            return ReportServerOperate.SerializerReportsListAll();
        }

        public static string SerializerReportsListForPermission(string userName, SourceTree reportSourceTree)
        {
            // The arguments arrive as user name then tree but are passed on in the reverse order,
            // tree first.
            return ReportServerOperate.SerializerReportsListForPermission(reportSourceTree, userName);
        }

        public static void SaveSouceTreeToXML()
        {
            ReportServerOperate.SaveSouceTreeToXML();
        }
    }
}
