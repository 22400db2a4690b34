/*
 * Builds the user-view answer markup for one inquiry and exposes it through InnerHtml for the page
 * markup. The "$$" placeholder in that markup is pointed at the answer-XML page for the requested
 * batch.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.WebBase;
using System.Text;

public partial class Inquiry_detail : BasePage
{
    protected string InnerHtml = "";
  /// <summary>
  /// Order matters: Page_Load reads index 0 as BatchID and index 1 as QueryID.
  /// </summary>
  protected override   RequestParameter[] PageRequestArgs
    {
        get
        {
           RequestParameter[]
        args=new RequestParameter[]{
         RequestParameter.CreateDefaultRequestParameter("BatchID",Request.QueryString["BatchID"]),
         RequestParameter.CreateDefaultRequestParameter("QueryID",Request.QueryString["QueryID"])
        };
            return args;
        }
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
StringBuilder sb=new StringBuilder();
        // For example, BatchID 7 turns every "$$" into
        // "<AppPath>/Inquiry/LoadUserAnswerXml.aspx?BatchID=7".
        sb.Append(InquiryViewManager.CreateAnswerXMLOfUserView(Convert.ToInt32(PageRequestArgs[1].ParameterValue)).ToString().Replace("$$", string.Format("{0}/Inquiry/LoadUserAnswerXml.aspx?BatchID={1}", WebUtility.AppPath,Convert.ToInt32(PageRequestArgs[0].ParameterValue))));
        InnerHtml = sb.ToString();
    }
}
