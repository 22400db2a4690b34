/*
 * Header user control that does its work on first load only. It fills in the digital-library link
 * and shows the learning-center name for the session student's center code. It shows the lecture
 * link for two specific center codes, with its target taken from the "Lecture" app setting. It
 * also points HyperLink3 at the BBS jump page with cmd=main and an empty parm.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase;

public class Ascx_HeaderPLearning : System.Web.UI.UserControl
{
    protected HtmlGenericControl Div1;
    protected Literal Literal1;
    protected HyperLink HyperLink4;
    protected HyperLink hlDigitalLibrary;
    protected HyperLink HyperLink1;
    protected HyperLink HlLecture;
    protected HyperLink HyperLink3;
    protected HyperLink HyperLink2;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            TALRENIX.LMS.BusinessEntities.User.UserInfo User =WebSession.User;
            hlDigitalLibrary.NavigateUrl = string.Format(WebUtility.DigitalLibrary, User.LoginName, "");

            // The displayed name is looked up through getLcenterNameBycode, which asks
            // LearningCenterLogic.GetNameById for the student's center code.
            Literal1.Text = getLcenterNameBycode(WebSession.StudentSchoolInfomation.LcenterCode);  
                                              
            // Only these two center codes show the lecture link; every other code, including a
            // null one, hides it.
            if (WebSession.StudentSchoolInfomation.LcenterCode == "G8001101" || WebSession.StudentSchoolInfomation.LcenterCode == "G8001102")
            {
                HlLecture.Visible = true;
                HlLecture.NavigateUrl = System.Configuration.ConfigurationManager.AppSettings["Lecture"];
            }
            else {
                HlLecture.Visible =false;
            }

            // Format arguments are placed by index, and {2} is the application path. With AppPath
            // "/lms" the result is "/lms/BBS/JumpToBBS.aspx?cmd=main&parm=".
            HyperLink3.NavigateUrl = string.Format("{2}/BBS/JumpToBBS.aspx?cmd={0}&parm={1}", "main", "",WebUtility.AppPath);
        }
}

 /// <summary>
 /// A new LearningCenterLogic is created on each call, which happens once per first load.
 /// </summary>
 protected string getLcenterNameBycode(string Lcentercode)
 {
     LearningCenterLogic Lcenterlogic = new LearningCenterLogic();
     return Lcenterlogic.GetNameById(Lcentercode);
 }

}
