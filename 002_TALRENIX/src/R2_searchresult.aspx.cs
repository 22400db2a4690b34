/*
 * Tells BasePage which query-string values this page takes: QueryID, checked with the positive
 * Int32 range verifier, and ResourceCode and ResourceType with default handling.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_Inquiry_QueryPublishObject_R2_searchresult : BasePage
{
    /// <summary>
    /// Each of these properties reads the query string on every access and returns null when the
    /// key is absent.
    /// </summary>
    private string ResourceCode
    {
        get
        {
            return Request.QueryString["ResourceCode"];
        }
    }

    private string ResourceType
    {
        get
        {
            return Request.QueryString["ResourceType"];
        }
    }

    private string QueryID
    {
        get
        {
            return Request.QueryString["QueryID"];
        } 
    }

    /// <summary>
    /// A new array is built on each read, so its values always come from the current request.
    /// </summary>
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[]
                   {
                       RequestParameter.CreateRangeRequestParameter("QueryID",QueryID, RequestParameter.PositiveInt32RangeVerify),
                       RequestParameter.CreateDefaultRequestParameter("ResourceCode", ResourceCode),
                       RequestParameter.CreateDefaultRequestParameter("ResourceType", ResourceType)
                   };
        }
    }
    
}
