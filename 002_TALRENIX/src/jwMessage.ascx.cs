/*
 * Builds the student home page's notice list. It queries university-level and
 * learning-center-level messages for the student's school, level, speciality, batch and login.
 * GetMessage merges both results into one table tagged by source, and each row becomes an HTML
 * list item in lblMessage. WebUtility.ShowMessageFlag picks the mode: one passes 1 and labels each
 * row read or unread, the other passes 0 and marks recent rows with a "new" image. All of this
 * runs on first load only.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic;

public partial class StudentCenter_Controls_jwMessage : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.Literal lblMessage;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            StringBuilder strMessage = new StringBuilder();
            StudentSchoolInfo stuInfo = WebSession.StudentSchoolInfomation;
            Hashtable hashParms = new Hashtable();
            hashParms.Add("UniversityCode", stuInfo.UniversityCode);
            hashParms.Add("LcenterCode", stuInfo.LcenterCode);
            hashParms.Add("LevelID", stuInfo.LevelID);
            hashParms.Add("SpecialityID", stuInfo.SpecialityID);
            hashParms.Add("RecruitBatchCode", stuInfo.RecruitBatchID);
            hashParms.Add("LoginName", WebSession.User.LoginName);
            hashParms.Add("Title", "");
            hashParms.Add("BeginDate", "");
            hashParms.Add("EndDate", "");
            MessageLogic ml = new MessageLogic();
            DataTable dtUniversity = new DataTable();
            DataTable dtLcenter = new DataTable();
            DataTable dtRead = new DataTable();
            if (WebUtility.ShowMessageFlag)
            {
                try
                {
                    // The final 1 must match the isRead passed to GetMessage, because that mode
                    // copies an IsLook column these rows must contain.
                    dtUniversity = ml.GetMessagesByUniversity(hashParms, 3, 1);
                    dtLcenter = ml.GetMessagesTopByLcenter(hashParms, 3, 1);
                }
                catch (Exception)
                {
                    // Returning here skips the lblMessage assignment, so a failed query shows no
                    // list at all rather than a partial one.
                    return;
                }
                dtRead = GetMessage(dtUniversity, dtLcenter, 1);
                int iMessageCount = dtRead.Rows.Count;
                if (iMessageCount > 0)
                {
                    for (int i = 0; i < iMessageCount; i++)
                    {
                        // The visible title is cut to 40 by MutiSubString and then HTML-encoded;
                        // the full encoded title becomes the link tooltip.
                        string strTitle = Server.HtmlEncode(BasePage.MutiSubString(dtRead.Rows[i]["TITLE"].ToString(), 40));
                        // issuedate is held as a string in the merged table, so it is parsed back
                        // to a date here and shown as yy-MM-dd.
                        string strDate = Convert.ToDateTime(dtRead.Rows[i]["issuedate"]).ToString("yy-MM-dd");
                        string _title = Server.HtmlEncode(dtRead.Rows[i]["TITLE"].ToString());
                        string _url = string.Format("{1}/StudentCenter/Notice/UniversityNotice.aspx?MessageID={0}", dtRead.Rows[i]["MessageID"], WebUtility.AppPath);
                        string _fontStyle = "";
                        string _isLook = "未读";
                        string _messageType = dtRead.Rows[i]["MessageType"].ToString();
                        // Only the exact string "1" counts as read; any other value, DBNull
                        // included, shows as unread.
                        if (dtRead.Rows[i]["IsLook"].ToString() == "1")
                        {
                            _isLook = "已读";
                        }
                        // Only the last item gets class="noLine"; earlier items leave that
                        // attribute slot empty.
                        if (i == iMessageCount - 1)
                        {
                            _fontStyle = "class=\"noLine\"";
                        }
                        strMessage.Append(string.Format("<li {0}><a href=\"{1}\" title=\"{2}\" target=\"_Blank\"><span>{3}  ({4})</span></a> [{5}] {6}</li>", _fontStyle, _url, _title, strTitle, strDate, _messageType, _isLook));
                    }
                }
            }
            else
            {
                try
                {
                    dtUniversity = ml.GetMessagesByUniversity(hashParms, 3, 0);
                    dtLcenter = ml.GetMessagesTopByLcenter(hashParms, 3, 0);
                }
                catch (Exception)
                {
                    return;
                }
                dtRead = GetMessage(dtUniversity, dtLcenter, 0);
                int iMessageCount = dtRead.Rows.Count;
                if (iMessageCount > 0)
                {
                    for (int i = 0; i < iMessageCount; i++)
                    {
                        string strTitle = Server.HtmlEncode(BasePage.MutiSubString(dtRead.Rows[i]["TITLE"].ToString(), 40));
                        string strDate = Convert.ToDateTime(dtRead.Rows[i]["issuedate"]).ToString("yy-MM-dd");
                        string _title = Server.HtmlEncode(dtRead.Rows[i]["TITLE"].ToString());
                        string _url = string.Format("{1}/StudentCenter/Notice/UniversityNotice.aspx?MessageID={0}", dtRead.Rows[i]["MessageID"], WebUtility.AppPath);
                        string _fontStyle = "";
                        string _messageType = dtRead.Rows[i]["MessageType"].ToString();
                        string _newMessage = "";
                        // A message counts as new while issuedate plus RecentDays is today or
                        // later. With RecentDays 3, a message issued three days ago still gets the
                        // image, and one issued four days ago does not.
                        if (DateTime.Compare(Convert.ToDateTime(dtRead.Rows[i]["issuedate"]).AddDays(WebUtility.RecentDays), DateTime.Today) >= 0)
                            _newMessage = string.Format("<img src= \"{0}/App_Themes/ThemeDefault/images/tIcos/newimg.gif\">", WebUtility.AppPath);
                        if (i == iMessageCount - 1)
                        {
                            _fontStyle = "class=\"noLine\"";
                        }
                        strMessage.Append(string.Format("<li {0}><a href=\"{1}\" title=\"{2}\" target=\"_Blank\"><span>{3}  ({4}) </span></a>[{5}] {6}</li>", _fontStyle, _url, _title, strTitle, strDate, _messageType, _newMessage));
                    }
                }
            }
            lblMessage.Text = strMessage.ToString();
        }
    }
    /// <summary>
    /// Copies both tables into a new table of string columns: university rows first, then
    /// learning-center rows, each labelled by source in MessageType. IsLook exists only when isRead
    /// is 1, so code in the other mode must not read it. Nothing is sorted or de-duplicated, so a
    /// message present in both inputs appears twice.
    /// </summary>
    private DataTable GetMessage(DataTable dtUniversity, DataTable dtLcenter, int isRead)
    {
        DataTable dtTemp = new DataTable();
        dtTemp.Columns.Add("MessageID", typeof(string));
        dtTemp.Columns.Add("TITLE", typeof(string));
        dtTemp.Columns.Add("issuedate", typeof(string));
        if (isRead == 1)
            dtTemp.Columns.Add("IsLook", typeof(string));
        dtTemp.Columns.Add("MessageType", typeof(string));

        foreach (DataRow dr in dtUniversity.Rows)
        {
            DataRow drTemp = dtTemp.NewRow();
            drTemp["MessageID"] = dr["MessageID"];
            drTemp["TITLE"] = dr["TITLE"];
            drTemp["issuedate"] = dr["issuedate"];
            if (isRead == 1)
                drTemp["IsLook"] = dr["IsLook"];
            drTemp["MessageType"] = "网院";
            dtTemp.Rows.Add(drTemp);
        }

        foreach (DataRow dr in dtLcenter.Rows)
        {
            DataRow drTemp = dtTemp.NewRow();
            drTemp["MessageID"] = dr["MessageID"];
            drTemp["TITLE"] = dr["TITLE"];
            drTemp["issuedate"] = dr["issuedate"];
            if (isRead == 1)
                drTemp["IsLook"] = dr["IsLook"];
            drTemp["MessageType"] = "学习中心";
            dtTemp.Rows.Add(drTemp);
        }
        return dtTemp;
    }
}
