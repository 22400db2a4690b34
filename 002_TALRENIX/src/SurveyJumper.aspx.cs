/*
 * Survey jump page built on BasePage. It declares an id query parameter checked with
 * RequestParameter.NaturalInt32RangeVerify, and its own load handler does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Survey;
using TALRENIX.LMS.BusinessEntities.User;
using Open.Security.Provider;

public partial class StudentCenter_Survey_SurveyJumper : BasePage
{
    private static readonly SurveyLogicV2 BLL = new SurveyLogicV2();

    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[]
            { RequestParameter.CreateRangeRequestParameter("id", RequestParameter.NaturalInt32RangeVerify)
            };
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
