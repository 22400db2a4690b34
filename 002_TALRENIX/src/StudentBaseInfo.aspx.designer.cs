public partial class StudentCenter_StudentInfo_StudentBaseInfo
{
    protected global::System.Web.UI.WebControls.Button btnEdit;
    protected global::System.Web.UI.WebControls.TextBox realname;
    protected global::System.Web.UI.WebControls.DropDownList sex;
    protected global::System.Web.UI.WebControls.DropDownList nation;
    protected global::System.Web.UI.WebControls.DropDownList politics;
    protected global::System.Web.UI.WebControls.DropDownList marriage;
    protected global::System.Web.UI.WebControls.Label nativeplace;
    protected global::System.Web.UI.WebControls.Label openstudentcardno;
    protected global::System.Web.UI.WebControls.Label company;
    protected global::System.Web.UI.WebControls.Label technicaltype;
    protected global::System.Web.UI.WebControls.Label postcode;
    protected global::System.Web.UI.WebControls.Label officephone;
    protected global::System.Web.UI.WebControls.Label homephone;
    protected global::System.Web.UI.WebControls.Label mobilephone;
    protected global::System.Web.UI.WebControls.Label pager;
    protected global::System.Web.UI.WebControls.Label email;
    protected global::System.Web.UI.WebControls.Label postaddress;
    protected global::System.Web.UI.WebControls.Label hukou;
    protected global::System.Web.UI.WebControls.Label homeaddress;
}
