/*
 * Client proxy for a SOAP forum statistics service, using document/literal wrapped calls in the
 * tempuri namespace. Each method passes its own name and its arguments, in declared order, to
 * SoapHttpClientProtocol.Invoke, which sends the request and returns the response parts. The first
 * part is the method's return value, cast to the declared type. Only the overall post count comes
 * back as a string; the other calls return DataSets.
 */
using System.Data;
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
            // The name given to Invoke must match this method's name, because Invoke finds the
            // method's SOAP settings through it; renaming one without the other breaks the call.
            object[] results = this.Invoke("GetGPClassBBSPosts", new object[0]);
            return (string)results[0];
        }

        /// <summary>
        /// 国培班论坛各专业的发帖统计
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetGPClassBBSSpecialityPosts", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetGPClassBBSSpecialityPosts()
        {
            object[] results = this.Invoke("GetGPClassBBSSpecialityPosts", new object[0]);
            return (DataSet)results[0];
        }

        /// <summary>
        /// 国培班论坛某专业各区县的发帖统计
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetGPClassBBSSpecialityPostsQX", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetGPClassBBSSpecialityPostsQX(string specialityID)
        {
            object[] results = this.Invoke("GetGPClassBBSSpecialityPostsQX", new object[] { specialityID });
            return (DataSet)results[0];
        }

        /// <summary>
        /// 国培班论坛某专业某区县各学员的发帖统计
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetGPClassBBSSStudentPosts", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetGPClassBBSSStudentPosts(string specialityID, string quxian)
        {
            // specialityID comes before quxian in the array, matching the parameter order;
            // swapping them would send each value under the other's name.
            object[] results = this.Invoke("GetGPClassBBSSStudentPosts", new object[] { specialityID, quxian });
            return (DataSet)results[0];
        }
    }
}
