/*
 * User control that lists the signed-in student's school enrolments and lets the student switch
 * between them. On the first load it sets ECcss from whether the request path contains
 * "ECStudentCenter", binds the session's enrolment list to the DataList when the user is a
 * student, and then decides whether the ECli link is shown. While binding, the enrolment whose
 * student code matches the session's current one gets the "onClickFont" class, unless ECcss is
 * already set. Clicking an enrolment stores its index in the session, rebuilds the user context
 * for that university, picks a start page from the study type and sends script that moves the top
 * window there.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.ElectronicCommerce;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessLogic.Site;

public partial class Ascx_StudentSchoolList : System.Web.UI.UserControl
{
    /// <summary>
    /// Returns the ECcss value chosen in Page_Load. ECcss is a plain field set only when the
    /// request is not a postback, so on postbacks this returns its initial empty string.
    /// </summary>
    protected string getECcss()
    {
        return ECcss;
    }

    int selectIndex = 0;
    string ECcss = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The class is set only when IndexOf finds the text at a position greater than zero,
            // for example "/lms/ECStudentCenter/x.aspx".
            if (Request.ServerVariables["PATH_INFO"].ToString().IndexOf("ECStudentCenter") > 0)
            {
                // This must be set before the DataBind below, because
                // DataListStudentSchoolList_ItemDataBound reads ECcss during binding and skips
                // highlighting when it is non-empty.
                ECcss = "onClickFont";
            }
            else
            {
                ECcss = "";
            }
            // The list is bound only for student users, so for any other user type the DataList
            // stays empty.
            if (WebSession.User.UserType == UserTypeEnum.Student)
            {
                var studentInfos = WebSession.StudentSchoolInfomationList;
                DataListStudentSchoolList.DataSource = studentInfos;
                DataListStudentSchoolList.DataBind();
            }
            IsShowECCourseLink();
        }
    }

    protected void LinkButtonStudentSchoolInfo_Click(object sender, EventArgs e)
    {
        var lb = (LinkButton)sender;
        // CommandArgument must hold an integer index; int.Parse throws on anything else.
        int index = int.Parse(lb.CommandArgument);
        // The index is stored before WebSession.StudentSchoolInfomation is read for the university
        // code, study type and centre code that follow.
        WebSession.CurrentStudentSchoolInfomationIndex = index;
        UserContext.SetCurrentUserContext(new UserContext(WebSession.User, new Site_EnvironmentLogic().GetEnvironmentByTypeParm(EnvironmentType.University, WebSession.StudentSchoolInfomation.UniversityCode)));
        string studyTYpe = WebSession.StudentSchoolInfomation.StudyType;
        var url = "index.aspx";
        // Study type "01" leads to the student centre. "02" leads to the vocation centre or the VE
        // student centre. Any other value keeps the relative "index.aspx".
        switch (studyTYpe)
        {
            case "01":
                url = WebUtility.AppPath + "/StudentCenter/Index.aspx";
                break;
            case "02":
                // The setting is split on commas without trimming. For example, with "A,B" and
                // centre code "B" the URL becomes the vocation centre, but with "A, B" the entry "
                // B" does not match. If nothing matches, url stays empty and the VE student centre
                // is used.
                string[] vocationLCenterList = ConfigurationManager.AppSettings["VocationLCenterList"].ToString().Split(',');
                url = "";
                for (int i = 0; i < vocationLCenterList.Length; i++)
                {
                    if (WebSession.StudentSchoolInfomation.LcenterCode.ToString() == vocationLCenterList[i].ToString())
                    {
                        url = WebUtility.AppPath + "/VocationCenter/Index.aspx";
                    }
                }
                if (string.IsNullOrEmpty(url))
                    url = WebUtility.AppPath + "/VEStudentCenter/default.aspx";
                break;
            default:
                break;
        }

        // A random number serves as the script key, so a new key is registered each time. The
        // value ranges from 0 to 9999998.
        Random ram = new Random();
        int seed = ram.Next(9999999);
        String check = seed.ToString();
        string Script = "<Script Language='JavaScript'> window.top.location = '" + url + "'\r\n";
        Script += "</Script> \r\n";
        this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), check, Script);
    }

    protected string GetSpecialityName(int levelId, int specialityId)
    {
        // Joins the level name and the speciality name with a full-width dash, for example "X" and
        // "Y" give "X－Y". Each call creates new logic objects.
        return string.Format("{0}－{1}",
                             new LevelLogic().GetNameById(levelId),
                             new SpecialityLogic().GetNameById(specialityId));
    }

    protected void DataListStudentSchoolList_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e)
    {
        // Highlighting is skipped whenever ECcss is non-empty. It applies only to Item and
        // AlternatingItem rows, not to headers or footers.
        if (ECcss == "")
        {
            if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Item || e.Item.ItemType == System.Web.UI.WebControls.ListItemType.AlternatingItem)
            {
                var info = (StudentSchoolInfo)e.Item.DataItem;
                // The current enrolment is found by comparing student codes, so every row whose
                // StudentCode equals the session's current one is marked.
                if (info.StudentCode == WebSession.StudentSchoolInfomation.StudentCode)
                {

                    var li = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("liItem");
                    li.Attributes.Add("class", "onClickFont");
                }
            }
        }
    }

    /// <summary>
    /// 检查是否有电子商务订单信息，有的话显示电子商务订单信息的链接
    /// </summary>
    protected void IsShowECCourseLink()
    {
        // ECli is shown only if the order query returns at least one row. Any exception, including
        // a missing student in the session, hides the link.
        try
        {
            var PoLogic = new PurchaseOrderLogic();
            DataTable dt = PoLogic.getUserAllCourseFromOrders(WebSession.Student.OpenStudentCardNo);
            if (dt.Rows.Count > 0)
                ECli.Visible = true;
            else
                ECli.Visible = false;
        }
        catch
        {
            ECli.Visible = false;
        }
    }
}
