/*
 * Returns a batch's user answers as an XML document, replacing any page output and headers.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.Inquiry;

public partial class Inquiry_LoadUserAnswerXml:System.Web.UI.Page
{
    /// <summary>
    /// Static, so one instance serves every request.
    /// </summary>
    static Tb_e_QueryLogic logic=new Tb_e_QueryLogic();
    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Clear();
        Response.ClearHeaders();
        Response.Write(logic.CreateAnswerXMLOfUserByQueryID(Convert.ToInt32(Request.QueryString["BatchID"])));
        Response.AppendHeader("Content-Type", "text/xml");
        // End stops page processing, so no markup follows the XML.
        Response.End();
    }
}
