/*
 * Prepares values that the page markup reads through public fields: the teacher's id, a configured
 * function name, an MD5 digest of that name joined with a configured key, and a sign-in URL. They
 * are recomputed on every load, and a missing appSettings key makes ToString throw.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Teacher;
using TALRENIX.LMS.WebBase;
public partial class TeacherCenter_TeacherTraining_TeacherTraining : System.Web.UI.Page
{
    public string _strfomrurl = "";
    public string _strUserID="";
    public string _strFunctionName = "";
    public string _strEncryptString = ""; 
    protected void Page_Load(object sender, EventArgs e)
    {
        TeacherLogic l_logTeacher = new TeacherLogic();
        _strUserID = WebSession.Teacher.TeacherID.ToString();
        _strFunctionName = ConfigurationManager.AppSettings["FunctionName"].ToString();
        String strMD5Key = ConfigurationManager.AppSettings["ConnectionKey"].ToString();
        _strEncryptString = TALRENIX.LMS.WebBase.SecurityUtility.MD5(_strFunctionName + strMD5Key);
        _strfomrurl = ConfigurationManager.AppSettings["TeacherSignInUrl"].ToString();
    }
}
