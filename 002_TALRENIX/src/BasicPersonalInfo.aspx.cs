/*
 * Declares fields for the real-name, sex, birthday, nation and politics controls and creates a
 * StudentQueryLogic instance per page object. Every request calls getUserInfo from Page_Load, and
 * getUserInfo has an empty body.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.StudentQuery;

public partial class StudentCenter_NetworkRegistration_BasicPersonalInfo : System.Web.UI.Page
{
    protected TextBox TextBoxRealName;
    protected RadioButtonList RadioButtonListSex;
    protected TextBox TextBoxBirthDay;
    protected DropDownList DropDownListNation;
    protected DropDownList DropDownListPolitics;
    private StudentQueryLogic studentQueryLogic = new StudentQueryLogic();

    protected void Page_Load(object sender, EventArgs e)
    {
        // There is no IsPostBack check, so this call runs on postbacks as well as on the first
        // request.
        getUserInfo();
  
    }

    protected void getUserInfo()
    {
                      
    }
}
