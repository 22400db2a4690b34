/*
 * Lists university bulletins for the logged-in teacher and formats the read state and title of
 * each row for display. The session teacher's ID and login name feed a single query that is bound
 * to the Notice control on first load only.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using TALRENIX.LMS.BusinessLogic.TeacherQuery;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_Controls_Notices : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            TeacherBaseInfo teacher = WebSession.Teacher;
            int iTeacherID = teacher.TeacherID;
            string strLoginName = teacher.LoginName;
            getUniversityNoticeList(iTeacherID, strLoginName);
        }
    }
    private void getUniversityNoticeList(int iTeacherID, string strLoginName)
    {
        StringBuilder sbContent = new StringBuilder();
        TeacherQueryLogic TQLogic = new TeacherQueryLogic();
        TeacherThesisLogic TTLogic = new TeacherThesisLogic();

        // Any exception from the lookup or the binding is swallowed, which leaves Notice without
        // data.
        try
        {
            // The session teacher ID is mapped through GetOracleTeacherID before the bulletin
            // query. That query also takes the login name and WebUtility.BulletinNum.
            DataTable dt = TQLogic.GetUniversityBulletinByTeacherID(TTLogic.GetOracleTeacherID(iTeacherID), strLoginName, WebUtility.BulletinNum);
            Notice.DataSource = dt;
            Notice.DataBind();
        }
        catch (Exception) { }
    }
    protected string getIsRead(string isRead)
    {
        // Any value other than "1", including null, yields the red unread marker.
        string  strImg = "<span class=\"redFont\">[未读]</span>";
        if (isRead == "1")
        {
            strImg = "[已读]";
        }
        return strImg;
    }
    protected string getTitle(string MainHead)
    {
        // The title is truncated to 32 before it is encoded, so the cut cannot split an HTML
        // entity.
        return HttpUtility.HtmlEncode(BasePage.MutiSubString(MainHead, 32));
    }
}
