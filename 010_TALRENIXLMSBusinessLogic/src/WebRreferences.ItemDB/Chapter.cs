/*
 * Client proxy for the item bank's chapter service, pointed at the host named by the ItemDBHost
 * app setting when it is constructed. GetSubjectChapter sends a course ID and returns the
 * service's DataSet.
 */
using System.Configuration;
using System.Data;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace WebRreferences.ItemDB.Chapter
{
    /// <summary>
    /// 题库章节服务（Chapter.asmx）的 Web 服务代理，地址取自 ItemDBHost
    /// </summary>
    [WebServiceBinding(Name = "ChapterSoap", Namespace = "http://tempuri.org/")]
    public class Chapter : SoapHttpClientProtocol
    {
        public Chapter()
        {
            // TrimEnd('/') stops a setting like "host/" from giving
            // "host//WebService/Chapter.asmx". If the setting is absent, the null value makes the
            // constructor throw.
            this.Url = ConfigurationManager.AppSettings["ItemDBHost"].TrimEnd('/') + "/WebService/Chapter.asmx";
        }

        /// <summary>
        /// 课程的章节树，第一张表每行一个章节（ChapterID、ParentID、ChapterName）
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetSubjectChapter", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetSubjectChapter(int courseID)
        {
            object[] results = this.Invoke("GetSubjectChapter", new object[] { courseID });
            return (DataSet)results[0];
        }
    }
}
