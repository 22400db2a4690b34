/*
 * Hand-written SOAP client for the paper service. The constructor sets the endpoint from
 * ItemDBHost, and AutoBuildPaper sends one document/literal wrapped request and returns the
 * DataSet the service sends back.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace WebRreferences.ItemDB.TestPaper
{
    /// <summary>
    /// 题库试卷服务（TestPaper.asmx）的 Web 服务代理
    /// </summary>
    [WebServiceBinding(Name = "TestPaperSoap", Namespace = "http://tempuri.org/")]
    public class TestPaper : SoapHttpClientProtocol
    {
        public TestPaper()
        {
            // Builds the same address as ServiceFactory.CreateTestPaperService, so a proxy made
            // with new already points at the configured host. A missing ItemDBHost throws here.
            this.Url = ConfigurationManager.AppSettings["ItemDBHost"].TrimEnd('/') + "/WebService/TestPaper.asmx";
        }

        /// <summary>
        /// 按组卷规则自动组卷，返回的第一张表每行一份试卷（TestPaperID、TestPaperName、Mode、TestPaperContent、DisplayCount、DisplayTime）
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/AutoBuildPaper", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet AutoBuildPaper(Guid ruleID, string chapters, string questionCategorys, int questionSource, DateTime questionCreateTimeFrom, DateTime questionCreateTimeTo,
            string universityCode, int exerciseType, string loginName, string creatorName, string paperName, int paperLimitingTime, int mode, int paperNum)
        {
            // Invoke finds this method by the name "AutoBuildPaper" and maps the array to its
            // parameters by position, so the array order must follow the signature. results[0] is
            // the return value.
            object[] results = this.Invoke("AutoBuildPaper", new object[] { ruleID, chapters, questionCategorys, questionSource, questionCreateTimeFrom, questionCreateTimeTo,
                universityCode, exerciseType, loginName, creatorName, paperName, paperLimitingTime, mode, paperNum });
            return (DataSet)results[0];
        }
    }
}
