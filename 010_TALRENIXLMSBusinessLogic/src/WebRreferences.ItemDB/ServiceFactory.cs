/*
 * Builds SOAP client proxies for the question bank and forum web services, pointing each proxy's
 * Url at a fixed .asmx path under a base address read from appSettings. Each call returns a new
 * proxy, and nothing is cached or shared between calls.
 */
using System.Configuration;
using WebRreferences.CyriFen;

namespace TALRENIX.LMS.WebRreferences.ItemDB
{
    /// <summary>
    /// 创建指向配置地址的 Web 服务代理：题库服务在 ItemDBHost 下，国培论坛服务在 BBSAccessURL 下
    /// </summary>
    public static class ServiceFactory
    {
        public static global::WebRreferences.ItemDB.TestPaper.TestPaper CreateTestPaperService()
        {
            global::WebRreferences.ItemDB.TestPaper.TestPaper service = new global::WebRreferences.ItemDB.TestPaper.TestPaper();
            service.Url = ConfigurationManager.AppSettings["ItemDBHost"].TrimEnd('/') + "/WebService/TestPaper.asmx";
            return service;
        }

        public static global::WebRreferences.ItemDB.Rules.Rules CreateRulesService()
        {
            global::WebRreferences.ItemDB.Rules.Rules service = new global::WebRreferences.ItemDB.Rules.Rules();
            service.Url = ConfigurationManager.AppSettings["ItemDBHost"].TrimEnd('/') + "/WebService/Rules.asmx";
            return service;
        }

        public static global::WebRreferences.ItemDB.Chapter.Chapter CreateChapterService()
        {
            // The Url is left as the Chapter constructor sets it.
            return new global::WebRreferences.ItemDB.Chapter.Chapter();
        }

        public static CyriFenWebService CreateCyriFenWebService()
        {
            CyriFenWebService service = new CyriFenWebService();
            service.Url = ConfigurationManager.AppSettings["BBSAccessURL"].TrimEnd('/') + "/WebService/CyriFen.asmx";
            return service;
        }
    }
}
