/*
 * Writes the inquiry card data for the current student's login name into the response, but only
 * for requests referred from the inquiry research page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;


public partial class Inquiry_GetCard:System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The referrer must end with "/Inquiry/resarch.aspx"; otherwise no card data is written.
        if (Request.ServerVariables["Http_Referer"] != null && Request.ServerVariables["Http_Referer"].ToString().EndsWith("/Inquiry/resarch.aspx"))
        {
            Response.Clear();
            Response.Write(InquiryCard_GetCard());
        }
    }

    string InquiryCard_GetCard()
    {
        Tb_r_QueryResultDataAccess dataaccess = new Tb_r_QueryResultDataAccess();
        return dataaccess.InquiryCard_GetCard(WebSession.Student.LoginName);
    }
}
