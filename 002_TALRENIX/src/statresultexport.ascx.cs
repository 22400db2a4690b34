/*
 * Builds the export summary of one questionnaire's responses. It checks the same three query
 * values as the statistics view and stores the returned text in InnerHtml with ^$^ markers turned
 * into line breaks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.Controls;

public class Inquiry_Controls_statresultexport : System.Web.UI.UserControl
{
    protected string InnerHtml = "";

    #region Pages

    protected void Page_Load(object sender, EventArgs e)
    {
        int QueryID=0;
        // QueryID must parse as an int and both resource values must be non-empty, or the page
        // throws.
        if (int.TryParse(Request.QueryString["QueryID"], out QueryID) && !string.IsNullOrEmpty(Request.QueryString["ResourceType"]) && !string.IsNullOrEmpty(Request.QueryString["ResourceCode"]))
        {
            string Result = InquiryViewManager.GetStaticResultExportView(QueryID, Request.QueryString["ResourceType"], Request.QueryString["ResourceCode"]).ToString(); 
            // Every ^$^ becomes <br/>, e.g. "a^$^b" renders as a and b on two lines.
            this.InnerHtml = Result.Replace("^$^", "<br/>");
        }
        else
        {
            throw new Exception("问卷调查答复汇总页面出错，原因：问卷参数无效！");
        }
        
    }

    #endregion
}
