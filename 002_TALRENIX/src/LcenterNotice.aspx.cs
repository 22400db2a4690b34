/*
 * Shows one notice selected by the MessageID query value, then logs the visit. On the first
 * request only, it loads the notice's title, issue date and content into labels. It then builds
 * numbered attachment links under the teaching file server domain. Finally it records a visit for
 * the logged-in user with role "1". Without MessageID, nothing is loaded and no visit is recorded.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.TeacherQuery;
using TALRENIX.LMS.WebBase;
using System.Text;
using TALRENIX.LMS.BusinessLogic.UniversityNotices;
/*
 * 页面名称：学生-公告内容
 */

public partial class StudentCenter_Notice_LcenterNotice : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["MessageID"] != null)
            {
                // Convert.ToInt32 throws on a non-numeric value, so such a request fails before
                // anything is shown or logged.
                int messageID = Convert.ToInt32(Request.QueryString["MessageID"]);
                initPageValue(messageID);

                //访问记录
                InsertMessageuservisit(messageID);
            }
        }
    }

    /// <summary>
    /// 访问记录：
    /// </summary>
    /// <param name="iMessageID"></param>
    private void InsertMessageuservisit(int iMessageID)
    {
        System.Collections.Hashtable htReqDa1 = new System.Collections.Hashtable();
        System.Collections.Hashtable htInfo = new System.Collections.Hashtable();
        htReqDa1.Add("MessageID", iMessageID);
        htReqDa1.Add("LoginName", WebSession.User.LoginName);//用户名	学号
        htReqDa1.Add("RoleID", "1");
        UniversityNoticeLogic universityNoticeLogic = new UniversityNoticeLogic();
        htInfo = universityNoticeLogic.InsertMessageuservisit(htReqDa1);

    }
    private void initPageValue(int iMessageID)
    {
        TeacherQueryLogic TeacherQueryLogic = new TeacherQueryLogic();
        DataTable dtBulletinDetail = TeacherQueryLogic.GetBulletinDetailByMessageID(iMessageID);


        // Only the first row is used. With no rows, the labels keep their defaults and no
        // attachments are fetched. The visit is still recorded afterwards in Page_Load.
        if (dtBulletinDetail.Rows.Count > 0)
        {
            lblTitle.Text = HttpUtility.HtmlEncode(dtBulletinDetail.Rows[0]["Title"].ToString());
            lblIssuedate.Text = dtBulletinDetail.Rows[0]["issuedate"].ToString();
            lblContent.Text = dtBulletinDetail.Rows[0]["CONTENT"].ToString();

            DataTable dtBulletinAttach = TeacherQueryLogic.GetBulletinAttachByMessageID(iMessageID);
            if (dtBulletinAttach.Rows.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("附件： ");
                string attachPath = "";
                string fileUrl = WebUtility.TeachingFileServerDomain; ;
                for (int i = 0; i < dtBulletinAttach.Rows.Count; i++)
                {
                    attachPath = dtBulletinAttach.Rows[i]["ATTACHPATH"].ToString();

                    // Each href is the domain concatenated with the stored ATTACHPATH and then
                    // attribute-encoded. Links are numbered from i + 1, so three rows give 附件1,
                    // 附件2 and 附件3, placed with no separator between them.
                    sb.Append("<a href='" + HttpUtility.HtmlAttributeEncode(fileUrl + attachPath) + "' target='_blank'><font color=red>附件" + (i + 1) + "</font></a>");
                }
                lblAttach.Text = sb.ToString();
            }
        }
    }
}
