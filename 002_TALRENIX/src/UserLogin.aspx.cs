/*
 * Portal login endpoint built on BasePage. It declares a single request parameter, token, for the
 * base class to handle, and its own Load does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using TALRENIX.LMS.BusinessLogic.Logging;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.WebBase;


public class InterFace_Portal_UserLogin : BasePage
{
    #region 常量

    private const string SystemCode = "101";

    #endregion 常量

    protected HtmlForm form1;

    /// <summary>
    /// A new array is built on each read; the only declared parameter is token, created with the
    /// default settings.
    /// </summary>
    protected override TALRENIX.LMS.WebBase.RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[] 
            {
                RequestParameter.CreateDefaultRequestParameter("token")
            };
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
