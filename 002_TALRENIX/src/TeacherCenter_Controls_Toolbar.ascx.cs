/*
 * Builds the teacher's side toolbar: four groups of function links taken from the teacher's role,
 * plus a question-bank link for some roles and a chat link for some universities. On the first
 * request, Page_Load builds the menu HTML into lblQuery. It then decides whether the chat link is
 * shown, based on the universities linked to the teacher. The question-bank link carries the
 * teacher's login name and password in encrypted form, together with a signature over those
 * values.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;
using TALRENIX.LMS.BusinessLogic.Message;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessEntities.Security;
using OpenTestPaper.Configuration;
using TALRENIX.LMS.BusinessLogic.Teaching;
using System.Data.Sql;

public partial class TeacherCenter_Controls_Toolbar : System.Web.UI.UserControl
{
    #region Event

    /// <summary>
    /// 页面加载事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            TeacherBaseInfo teacher = WebSession.Teacher;
            int iTeacherID = teacher.TeacherID;
            string strUserRoleCode = teacher.UserRoleCode;
            string strLoginName = teacher.LoginName;

            getTeacherPowerByFunctionType(teacher, strUserRoleCode);

            UniversityLogic ulogic = new UniversityLogic();
            DataTable dtUniversity = ulogic.getUniversitysByTeacherID(iTeacherID);
            // The chat link is shown only when one of the teacher's universities has this exact
            // code. Otherwise the link and its toolNav5 container are hidden.
            DataRow[] dr = dtUniversity.Select("UniversityCode='10173'");
            if (dr.Length > 0)
            {
                
                string loginname = WebSession.User.LoginName;
                // The code parameter is the upper-cased MD5 output of the login name joined to a
                // fixed suffix.
                string pwdencode = SecurityUtility.MD5(WebSession.User.LoginName + "<CHAT_SHARED_SECRET>").ToUpper();
                hlChat.NavigateUrl = string.Format("http://203.0.113.10/voiceroom/gb/conflist_openschool.asp?user={0}&code={1}", loginname, pwdencode);
            }
            else
            {
                hlChat.Visible = false;
                toolNav5.Visible = false;
            }
        }
    }

    private string getItemDbUrl(TeacherBaseInfo teacher)
    {
        Utility.Cryptography.Rijndael ri = new Utility.Cryptography.Rijndael();

        // The login name, the password and the fixed value "0" are each encrypted with the same
        // Rijndael object.
        string ptl = ri.Encrypto(teacher.LoginName);
        string ppd = ri.Encrypto(teacher.UserPassword);
        string pur = "0";
        string pus = ri.Encrypto(pur);

        // The signature is built from the plain values joined in this order: login name, then
        // password, then "0".
        string sig = ri.CreateSignature(teacher.LoginName + teacher.UserPassword + pur);

        string url = ItemDBWeb.HostUrl;
        // Adds a trailing slash when the host URL has none, so that "Portal.aspx" is appended as a
        // path segment.
        if (!url.EndsWith("/"))
            url += "/";

        // The base URL is argument {4}, which comes first in the output. Each encrypted value and
        // the signature are URL-encoded, because the ciphertext may contain characters that are
        // not safe in a query string.
        return string.Format("{4}Portal.aspx?p1={0}&p2={1}&p3={2}&p4={3}", Server.UrlEncode(ptl), Server.UrlEncode(ppd), Server.UrlEncode(pus), Server.UrlEncode(sig), url);
    }

    /// <summary>
    /// 按模块获取权限编码
    /// </summary>
    private void getTeacherPowerByFunctionType(TeacherBaseInfo teacher, string strUserRoleCode)
    {
        // The position of each name in this list, plus one, is the function type passed to the
        // role lookup. The first name gives type 1 and the last gives type 4.
        ArrayList alFunctionType = new ArrayList();
        alFunctionType.Add("业务功能区");
        alFunctionType.Add("课程情况查询");
        alFunctionType.Add("作业情况查询");
        alFunctionType.Add("上网行为查询");

        StringBuilder sbHtmlTemp = new StringBuilder();
        sbHtmlTemp.Append("<div class='divC'></div>");
        // In the template, {0} is the group number used in the element ids, {1} is the list items
        // and {2} is the group title. The braces around the onclick script are doubled so
        // string.Format emits them as literal braces. The script switches the header between
        // toolOpen and toolClose and shows or hides the list element with id tool plus that
        // number.
        sbHtmlTemp.Append("<div class='toolOpen' id='toolNav{0}' onclick=\"if (this.className=='toolOpen') {{this.className='toolClose'; too1=document.getElementById('tool{0}'); too1.style.display='none';}} else {{this.className='toolOpen';too1=document.getElementById('tool{0}'); too1.style.display='block';}}\">{2}</div>");
        sbHtmlTemp.Append("<ul class='toolBtnUl' id='tool{0}'>");
        sbHtmlTemp.Append("{1}");
        sbHtmlTemp.Append("</ul>");
        sbHtmlTemp.Append("<div class='divC'></div>");

        StringBuilder sbHtml = new StringBuilder();

        for (int i = 0; i < alFunctionType.Count; i++)
        {
            string strTeacherPowerList = string.Empty;
            strTeacherPowerList = getTeacherPowerList(teacher.TeacherID, strUserRoleCode, i + 1);
            string functionTypeName = alFunctionType[i].ToString();
            string html = sbHtmlTemp.ToString();

            if (i == 0)
            {
                string userrolecode = teacher.UserRoleCode;
                // Only the first group gets the question-bank link, and only for role codes 01, 02
                // and 03.
                if (userrolecode == "01" || userrolecode == "02" || userrolecode == "03")
                {
                    string url = getItemDbUrl(teacher);

                    strTeacherPowerList = strTeacherPowerList + "<li><a href=\"" + url + "\" target=\"_blank\" class=\"toolBtn1\" title=\"题库管理系统\">题库管理系统</a></li>";
                }
            }

            // For example, the second group (i = 1) gets ids toolNav2 and tool2, its own function
            // links and the title 作业情况查询... wait, the title for i = 1 is 课程情况查询, the second name
            // in the list.
            string toolHtml = string.Format(html, i + 1, strTeacherPowerList, functionTypeName);
            sbHtml.Append(toolHtml);
        }
        // The four groups are concatenated and assigned to the label as raw HTML.
        lblQuery.Text = sbHtml.ToString();
    }

    /// <summary>
    /// 获取权限列表
    /// </summary>
    /// <returns></returns>
    private string getTeacherPowerList(int iTeacherID, string strUserRoleCode, int functionType)
    {
        StringBuilder sbHtml = new StringBuilder();

        RoleLogic roleLogic = new RoleLogic();
        // Returns the functions the role has within one function type. Each row becomes one list
        // item.
        DataTable dtRole = roleLogic.GetFunctionListByRoleCode(strUserRoleCode, functionType);
        for (int i = 0; i < dtRole.Rows.Count; i++)
        {
            string hlURL = WebUtility.AppPath + dtRole.Rows[i]["PageURL"].ToString();
            // The link opens in the mainFrame target. The description goes into the title
            // attribute, and the function name is shortened with BasePage.MutiSubString using the
            // limit 12.
            sbHtml.Append("<li><a href=\"" + hlURL + "\" target=\"mainFrame\" class=\"toolBtn1\" title=\"" + dtRole.Rows[i]["description"].ToString() + "\">" + BasePage.MutiSubString(dtRole.Rows[i]["FunctionName"].ToString(), 12) + "</a></li>");
        }

        return sbHtml.ToString();
    }

    #endregion
}
