/*
 * Portal verification page built on BasePage. It declares two composite format strings and has an
 * empty Load.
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
using TALRENIX.LMS.BusinessLogic;


public class InterFace_Portal_UserVerify : BasePage
{
    #region 常量

    /// <summary>
    /// Joins four values with no separator, e.g. "a","b","c","d" gives "abcd".
    /// </summary>
    private const string UserVerify_KeyFormat = "{0}{1}{2}{3}";
    /// <summary>
    /// Same as above with three values, e.g. "a","b","c" gives "abc".
    /// </summary>
    private const string UserVerify_PassWordFormat = "{0}{1}{2}";

    #endregion 常量

    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
