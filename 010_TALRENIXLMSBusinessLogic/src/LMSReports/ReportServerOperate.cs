using System;
using System.IO;
using System.Xml.Serialization;
using TALRENIX.LMS.BusinessEntities.LMSReports;

namespace TALRENIX.LMS.BusinessLogic.LMSReports
{
    /// <summary>
    /// A plain stand-in for the client of the report server (SQL Server Reporting Services, at the
    /// ReportServerUrl setting), which cannot be had here: the catalog it lists holds no reports,
    /// so the report tree is its root alone and no user is granted a report.
    /// </summary>
    internal static class ReportServerOperate
    {
        /// <summary>
        /// 报表服务器上的全部报表（根节点）
        /// </summary>
        public static SourceTree ReportsListAll()
        {
            return new SourceTree(Guid.Empty, "报表", SourceTree.SourceGroup.ReportServer);
        }

        /// <summary>
        /// 用户有权查看的报表：报表服务器未授予任何报表，只留根节点
        /// </summary>
        public static SourceTree ReportsListForPermission(SourceTree sourceTree, string userName)
        {
            return new SourceTree(sourceTree.SourceId, sourceTree.SourceName, sourceTree.SourceGroups);
        }

        public static string SerializerReportsListAll()
        {
            return Serialize(ReportsListAll());
        }

        public static string SerializerReportsListForPermission(SourceTree sourceTree, string userName)
        {
            return Serialize(ReportsListForPermission(sourceTree, userName));
        }

        /// <summary>
        /// 把全部报表的节点树存入站点的 App_Data/ReportsListAll.xml
        /// </summary>
        public static void SaveSouceTreeToXML()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "ReportsListAll.xml"), SerializerReportsListAll());
        }

        private static string Serialize(SourceTree sourceTree)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(SourceTree)).Serialize(writer, sourceTree);
            return writer.ToString();
        }
    }
}
