/*
 * Records several inquiry answers from the single "Answer" request value, each against the current
 * student's login name and student code.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;
using TALRENIX.LMS.WebBase;

public partial class Inquiry_TemporaryInquiry2011 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A request without Answer throws here, before anything is saved.
            string Answer = Request["Answer"].ToString();
            // Records are separated by ";" and fields by ","; for example, "1,A,x;2,B,y" saves two
            // answers. A record with fewer than three fields is skipped, and fields beyond the
            // third are ignored.
            string[] strAnswer = Answer.Split(';');
            for (int i = 0; i < strAnswer.Length; i++)
            {
                string[] _strAnswer = strAnswer[i].ToString().Split(',');
                if (_strAnswer.Length < 3) continue;
                string _Question = _strAnswer[0];
                string _Answer = _strAnswer[1];
                string _Model = _strAnswer[2];

                Tb_r_QueryResultDataAccess ws = new Tb_r_QueryResultDataAccess();
                ws.AddTemporaryInquiry(_Question, _Answer, _Model, WebSession.Student.LoginName, WebSession.StudentSchoolInfomation.StudentCode);
            }
        }
    }
}
