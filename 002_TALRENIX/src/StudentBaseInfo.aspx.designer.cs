public partial class StudentCenter_StudentInfo_StudentBaseInfo
{
    protected global::System.Web.UI.WebControls.Button btnEdit;
    protected global::System.Web.UI.WebControls.TextBox realname;
    protected global::System.Web.UI.WebControls.RadioButtonList sex;
    protected global::System.Web.UI.WebControls.DropDownList nation;
    protected global::System.Web.UI.WebControls.DropDownList politics;
    protected global::System.Web.UI.WebControls.RadioButtonList marriage;
    protected global::System.Web.UI.WebControls.TextBox nativeplace;
    protected global::System.Web.UI.WebControls.Label openstudentcardno;
    protected global::System.Web.UI.WebControls.TextBox company;
    protected global::System.Web.UI.WebControls.TextBox technicaltype;
    protected global::System.Web.UI.WebControls.TextBox postcode;
    protected global::System.Web.UI.WebControls.TextBox officephone;
    protected global::System.Web.UI.WebControls.TextBox homephone;
    protected global::System.Web.UI.WebControls.TextBox mobilephone;
    protected global::System.Web.UI.WebControls.TextBox pager;
    protected global::System.Web.UI.WebControls.TextBox email;
    protected global::System.Web.UI.WebControls.TextBox postaddress;
    protected global::System.Web.UI.WebControls.TextBox hukou;
    protected global::System.Web.UI.WebControls.TextBox homeaddress;
}
