/*
 * Gathers values for the thesis query login. On each load, four AppSettings entries and the
 * session student's UniversityStuNo are copied into public fields.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Configuration;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_Thesis_Login : TALRENIX.LMS.WebBase.BasePage
{
    public string _IDType = "";   //用户唯一标识类型
    public string _userID = "";   //用户ID
    public string _passWord = ""; //密码
    public string _LoginFrom = "";//登录终端
    public string _formAction = "";//论文查询地址
    public string _first = "";//第一次登录

    /// <summary>
    /// 配置文件中的值
    /// </summary>
    private string IDType
    {
        // If the key is missing, AppSettings returns null and ToString throws here. The other
        // three settings behave the same way.
        get { return ConfigurationManager.AppSettings["IDType"].ToString();; }
    }
    private string LoginFrom
    {
        get { return ConfigurationManager.AppSettings["LoginFrom"].ToString(); ; }
    }
    private string RequestUrl
    {
        get { return ConfigurationManager.AppSettings["RequestUrl"].ToString(); ; }
    }
    private string First
    {
        get { return ConfigurationManager.AppSettings["First"].ToString(); ; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        TALRENIX.LMS.BusinessEntities.User.StudentSchoolInfo stuInfo = WebSession.StudentSchoolInfomation;
        _IDType = IDType;
        // The user ID and the password both take the student's university number.
        _userID = stuInfo.UniversityStuNo;
        _passWord = stuInfo.UniversityStuNo;
        _LoginFrom = LoginFrom;
        _first = First;
        _formAction = RequestUrl;
    }
}
