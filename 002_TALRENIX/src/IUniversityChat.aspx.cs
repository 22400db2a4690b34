/*
 * Sends the student to a chat service chosen by university code. Four codes get an external
 * address, some built from session data and a hash. Every other code goes to the local
 * ChatBooking.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_Chat_IUniversityChat : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string strUrl = string.Empty;
        strUrl = "ChatBooking.aspx";
        switch (WebSession.StudentSchoolInfomation.UniversityCode)
        {
            case "10001":
                strUrl = getChatInterfaceOfBD();
                break;
            case "10358":
                strUrl = getChatInterfacezkd();
                break;
            case "10173":
                strUrl = getChatInterfaceDC();
                break;
            case "10004":
                strUrl = getChatInterfacebjt();
                break;
            default:
                strUrl = "ChatBooking.aspx";
                break;
        }
        // Response.Redirect with one argument ends the current response, so nothing after it runs.
        Response.Redirect(strUrl);
    }

    /// <summary>
    /// 取得聊天室地址
    /// </summary>
    private string getChatInterfaceOfBD()
    {
        string strURL = string.Empty;
        string xh = WebSession.StudentSchoolInfomation.UniversityStuNo;
        DateTime dtmStart = new System.DateTime(1970, 1, 1);
        DateTime dtmEnd = System.DateTime.Now;
        TimeSpan tsTotal = dtmEnd - dtmStart;
        // Counts seconds from the DateTime built above to the server's local current time, rounded
        // to a whole number by Convert.ToInt64. The same value is hashed into auid and sent as
        // timestamp.
        long timeStamp = Convert.ToInt64(tsTotal.TotalSeconds);
        string auid = SecurityUtility.MD516(xh + "openstu" + timeStamp);

        // The placeholders are out of order: {1}, the URL-encoded real name, goes last as
        // username. The student number, timestamp and hash fill xh, timestamp and auid.
        strURL = string.Format("http://chat-login.example/checkuserlogin.asp?xh={0}&sf=openstu&timestamp={2}&auid={3}&username={1}", xh, Server.UrlEncode(WebSession.User.RealName), timeStamp, auid);
        return strURL;
    }

    private string getChatInterfacezkd()
    {
        return "http://203.0.113.18/main/frame.asp?language=Chinese&site_id=MjA0&service_type=MQ==";
    }

    private string getChatInterfacebjt()
    {
        return "http://203.0.113.213:8080/course/";
    }

    private string getChatInterfaceDC()
    {
        TALRENIX.LMS.BusinessLogic.Teaching.LearningCenterLogic bll = new TALRENIX.LMS.BusinessLogic.Teaching.LearningCenterLogic();
        string strUserName = WebSession.User.LoginName;
        // The code parameter is the upper-cased MD5 of the login name followed by a fixed suffix.
        // The real name and learning-centre name are inserted as they are.
        string strPassword = SecurityUtility.MD5(WebSession.User.LoginName + "<SHARED_SECRET>").ToUpper();
        string strNickName = WebSession.User.RealName;
        string schoolName = bll.GetNameById(WebSession.StudentSchoolInfomation.LcenterCode);
        return string.Format(
            "http://voiceroom.example/voiceroom/gb/conflist_openschool.asp?User={0}&code={1}&StudentName={2}&FdzName={3}",
            strUserName,
            strPassword,
            strNickName,
            schoolName);
    }
}
