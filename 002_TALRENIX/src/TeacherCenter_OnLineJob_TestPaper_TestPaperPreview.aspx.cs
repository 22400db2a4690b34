/*
 * Shows a read-only preview of the test paper named by the TestPaperID query value, with the
 * correct answers shown. The parameter is read and the paper reloaded from the data access class
 * on every request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.DataAccess.SQLServer.OnlineJob;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_OnLineJob_TestPaper_TestPaperPreview : System.Web.UI.Page
{
    private Guid TestPaperID
    {
        get
        {
            return (Guid)this.ViewState["TestPaperID"];
        }
        set
        {
            this.ViewState["TestPaperID"] = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        getParams();
        setTestPaper();
    }
    private void getParams()
    {
        // A missing or empty TestPaperID throws before any loading.
        if (Request.QueryString["TestPaperID"] == null || Request.QueryString["TestPaperID"] == "")
        {
            throw new ArgumentNullException("未发现参数TestPaperID!");
        }

        // new Guid throws FormatException when the value is not a valid GUID.
        TestPaperID = new Guid(Request.QueryString["TestPaperID"]);
    }
    private void setTestPaper()
    {
        Online_e_TestPaperDataAccess tpDa = new Online_e_TestPaperDataAccess();
        Online_e_TestPaper e_testPaper = tpDa.GetById(TestPaperID);
        this.uc_testPaper.BasePath = string.Format("{0}/SOLRARIXExercise/UserControl/OpenTestPaper/", WebUtility.AppPath);
        this.uc_testPaper.TestPaperXML = e_testPaper.TestPaperContent;
        // Correct answers are set to show before Refresh renders the paper.
        this.uc_testPaper.ShowCorrectKey=true;
        this.uc_testPaper.Refresh(e_testPaper.TestPaperName, 0);
    }
}
