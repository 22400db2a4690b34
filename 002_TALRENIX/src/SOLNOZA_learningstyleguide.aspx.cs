/*
 * On first load, records a fixed placeholder learning-style survey entry for the current student
 * and then redirects to a configured learning-style test URL. The URL receives the student code, a
 * skin number and an MD5 check value built from that code. Any failure while writing the record is
 * swallowed, so the redirect happens either way.
 */
using System;
using TALRENIX.LMS.WebBase;
using System.Configuration;
using TALRENIX.LMS.BusinessLogic.Survey;

public partial class StudentCenter_Survey_SOLNOZA_learningstyleguide : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            TALRENIX.LMS.BusinessEntities.User.StudentSchoolInfo stu = WebSession.StudentSchoolInfomation;
            String skinRedirectUrl = (ConfigurationManager.AppSettings["LearningStyleGuideUrl"]).ToString();//c测试页面用url
            string skinnumber = "90";//c皮肤参数
            string sn = stu.StudentCode; //报名号    
            // The check value depends only on the student code, so it is the same on every visit.
            string personAuthor = SecurityUtility.MD5(sn + "YOUR_SHARED_SECRET");//用户校验码,动态生成 ，保证传输的数据安全

            try
            {
                string strsn = sn;
                int SOLNOZA_Learning_Style_Guides_testID = 1;
                string strLearningStyle = "10";
                string strManifest = "null";
                string strTotalScore = "-1";
                SurveyLogic Slogic = new SurveyLogic();
                Slogic.SurveyRecord_Insert (strsn , SOLNOZA_Learning_Style_Guides_testID , strLearningStyle ,strManifest , strTotalScore);
            } 
            catch (Exception ex) { }

            // The configured URL is a format string whose {0}, {1} and {2} receive the student
            // code, skin number and check value, in that order.
            Response.Redirect(string.Format(skinRedirectUrl, sn, skinnumber, personAuthor));

        }
    }
}
