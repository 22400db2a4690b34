/*
 * Records one inquiry answer, taken from the request values Question, Answer and Model, against
 * the current student's login name and student code.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;
using TALRENIX.LMS.WebBase;

public partial class Inquiry_TemporaryInquiry : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Saved only on the first load, not on postback.
        if (!IsPostBack)
        {
            string Question = Request["Question"];
            string Answer = Request["Answer"];
            string Model = Request["Model"];
            Tb_r_QueryResultDataAccess ws = new Tb_r_QueryResultDataAccess();
            ws.AddTemporaryInquiry(Question,Answer,Model,WebSession.Student.LoginName,WebSession.StudentSchoolInfomation.StudentCode);
        }
    }
}
