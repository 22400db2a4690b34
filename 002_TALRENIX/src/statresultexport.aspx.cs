/*
 * Exports the Statresultexport1 control to an Excel file named inquirystatexport.xls when the
 * export button is clicked.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;

public partial class Inquiry_statresultexport : System.Web.UI.Page
{
    protected void btnexportToExcel_Click(object sender, EventArgs e)
    {
        WebUtility.ExportToExcel("inquirystatexport.xls", Statresultexport1);
    }
}
