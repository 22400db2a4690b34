/*
 * Saves the outcome of a survey test. On every load, postbacks included, it reads sn, testId and
 * reportUrl from the query string. It stores them with an empty style and score through
 * InsertStudentSurveyTestRecord, then shows a saved message. The page declares sn as its request
 * parameter for BasePage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Survey;
using System.Text;

public partial class StudentCenter_Survey_SurveyResult : BasePage
{
    private static readonly SurveyLogicV2 BLL = new SurveyLogicV2();

    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[]
            {
                RequestParameter.CreateDefaultRequestParameter("sn"),

            };
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // The request encoding is set to GB2312 before any query value is read.
        Request.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");


        string strsn = Request.QueryString["sn"];
        string strLearningStyle = "";
        string strTestId = Request.QueryString["testId"];
        string strTotalScore = "";
        string strReportUrl = Request.QueryString["reportUrl"]; // 测试报告链接

        // Every '$' in the report URL becomes '&', so "r.aspx?a=1$b=2" is stored as
        // "r.aspx?a=1&b=2"; a missing reportUrl is stored as an empty string.
        BLL.InsertStudentSurveyTestRecord(strsn, strLearningStyle, strTestId, strTotalScore, (strReportUrl ?? "").Replace('$','&'));
        BasePage.MessgeBox("评测结果保存成功！", true, this.Page);
    }
}
