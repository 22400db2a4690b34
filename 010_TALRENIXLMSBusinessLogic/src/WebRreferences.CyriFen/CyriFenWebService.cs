using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace WebRreferences.CyriFen
{
    /// <summary>
    /// 国培班论坛统计服务（CyriFen.asmx）的 Web 服务代理
    /// </summary>
    [WebServiceBinding(Name = "CyriFenSoap", Namespace = "http://tempuri.org/")]
    public class CyriFenWebService : SoapHttpClientProtocol
    {
        /// <summary>
        /// 国培班论坛的发帖统计
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetGPClassBBSPosts", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetGPClassBBSPosts()
        {
            object[] results = this.Invoke("GetGPClassBBSPosts", new object[0]);
            return (string)results[0];
        }
    }
}
