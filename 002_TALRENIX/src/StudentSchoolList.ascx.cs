/*
 * Lists the student's school enrolments from the session and switches the active one when a row's
 * link is clicked. Data binding highlights the entry whose StudentCode matches the current one;
 * the click handler stores the chosen index, rebuilds the user context with that university's
 * environment, picks a home page from the study type and a configured learning-centre list, and
 * sends the browser there with a registered script. A separate method shows the ECli element only
 * when the student has ordered courses.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Site;
using System.Configuration;
using TALRENIX.LMS.BusinessLogic.ElectronicCommerce;

public partial class StudentCenter_Controls_StudentSchoolList : System.Web.UI.UserControl
{
    private int selectIndex = 0;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            List<StudentSchoolInfo> StudentInfoList = WebSession.StudentSchoolInfomationList;
            DataListStudentSchoolList.DataSource = StudentInfoList;
            DataListStudentSchoolList.DataBind();
        }
    }

    protected void LinkButtonStudentSchoolInfo_Click(object sender, EventArgs e)
    {
        LinkButton btn = (LinkButton)sender;
        // CommandArgument holds the list index of the clicked enrolment; a non-numeric value makes
        // int.Parse throw.
        int Index = int.Parse(btn.CommandArgument);
        // Assigned first, because the environment lookup and the study-type switch below read
        // WebSession.StudentSchoolInfomation after it.
        WebSession.CurrentStudentSchoolInfomationIndex = Index;
        IEnvironment[] e1 = new IEnvironment[] { new Site_EnvironmentLogic()
            .GetEnvironmentByTypeParm("University", WebSession.StudentSchoolInfomation.UniversityCode) };
        UserContext.SetCurrentUserContext(new UserContext(WebSession.User, e1));
        string homePath = "Index.aspx";

        // Study type "01" goes to the student centre and "02" to the vocation or VE centre; any
        // other value keeps "Index.aspx".
        switch (WebSession.StudentSchoolInfomation.StudyType)
        {
            case "01":
                homePath = WebUtility.AppPath + "/StudentCenter/Index.aspx";
                break;
            case "02":
                // homePath is cleared so that an empty value after the loop means no entry
                // matched. Matching is exact per comma-split entry: with "A, B" the second entry
                // is " B", so LcenterCode "B" falls through to the VE student centre.
                string[] temp = System.Configuration.ConfigurationManager.AppSettings["VocationLCenterList"].ToString().Split(',');
                homePath = "";
                for (int i = 0; i < temp.Length; i++)
                {
                    if (WebSession.StudentSchoolInfomation.LcenterCode == temp[i])
                        homePath = WebUtility.AppPath + "/VocationCenter/Index.aspx";
                }
                if (string.IsNullOrEmpty(homePath))
                {
                    homePath = WebUtility.AppPath + "/VEStudentCenter/default.aspx";
                }
                break;
            default:
                break;
        }

        Random random = new Random();//使用默认的随机数种子  
        // The random number serves as the script key, because a script block whose type and key
        // are already registered is not added again.
        int index = random.Next(9999999);
        string stri = index.ToString();
        // Setting window.top.location navigates the outermost window, so the redirect leaves any
        // frame that hosts this control.
        string scriptString = "<Script Language='JavaScript'> window.top.location = '" + homePath + "'\r\n";
        scriptString += "</Script> \r\n";
        Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), stri, scriptString);
    }


    protected string GetSpecialityName(int levelId, int specialityId)
    {
        // Joins the two looked-up names with a full-width dash, e.g. level "A" and speciality "B"
        // give "A－B".
        return string.Format(
            "{0}－{1}",
            new LevelLogic().GetNameById(levelId),
            new SpecialityLogic().GetNameById(specialityId));
    }

    protected void DataListStudentSchoolList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Only data rows carry a DataItem; header, footer and separator items are skipped.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            StudentSchoolInfo item = (StudentSchoolInfo)e.Item.DataItem;
            if (item.StudentCode == WebSession.StudentSchoolInfomation.StudentCode)
            {
                HtmlGenericControl lb = (HtmlGenericControl)e.Item.FindControl("liItem");
                lb.Attributes.Add("class", "onClickFont");
            }
        }
    }

    protected void IsShowECCourseLink()
    {
        PurchaseOrderLogic purchaseOrderLogic = new PurchaseOrderLogic();
        //获取用户订单买课信息
        System.Data.DataTable UsersCourseFromOrdersDT = purchaseOrderLogic.getUserAllCourseFromOrders(WebSession.Student.OpenStudentCardNo);
        // Any row in the order table shows the link; an empty table hides it.
        if (UsersCourseFromOrdersDT.Rows.Count > 0)
        {
            ECli.Visible = true;

        }
        else
        {
            ECli.Visible = false;
        }
    }
}
