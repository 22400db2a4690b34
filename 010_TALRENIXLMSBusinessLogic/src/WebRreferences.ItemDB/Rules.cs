/*
 * Client proxy for the item bank's paper-rule service, addressed from the ItemDBHost setting in
 * the same way as the chapter proxy. GetRulesList fetches a course's rules. CheckRule sends one
 * rule with its selection filters and gets back both a flag and the service's text.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace WebRreferences.ItemDB.Rules
{
    /// <summary>
    /// 题库组卷规则服务（Rules.asmx）的 Web 服务代理
    /// </summary>
    [WebServiceBinding(Name = "RulesSoap", Namespace = "http://tempuri.org/")]
    public class Rules : SoapHttpClientProtocol
    {
        public Rules()
        {
            this.Url = ConfigurationManager.AppSettings["ItemDBHost"].TrimEnd('/') + "/WebService/Rules.asmx";
        }

        /// <summary>
        /// 课程可用的组卷规则，第一张表每行一条规则（RuleID、RuleName、RuleContent）
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetRulesList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetRulesList(int courseID)
        {
            object[] results = this.Invoke("GetRulesList", new object[] { courseID });
            return (DataSet)results[0];
        }

        /// <summary>
        /// 检查组卷规则在所选章节、题型、来源、时间段下是否可用，result为题库的说明
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CheckRule", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool CheckRule(Guid ruleID, string chapters, string questionCategorys, int questionSource, string loginName, DateTime questionCreateTimeFrom, DateTime questionCreateTimeTo, out string result)
        {
            // The seven inputs go in declared order; the out parameter is not part of the array,
            // so it is not sent.
            object[] results = this.Invoke("CheckRule", new object[] { ruleID, chapters, questionCategorys, questionSource, loginName, questionCreateTimeFrom, questionCreateTimeTo });
            // Invoke returns the return value first and out values after it, so results[1] is
            // result and results[0] is the flag.
            result = (string)results[1];
            return (bool)results[0];
        }
    }
}
