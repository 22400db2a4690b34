public partial class Admin_Chat_ChatArea
{
    protected global::TALRENIX.LMS.Controls.Public.CustomGridView CustomGridView1;
    protected global::System.Web.UI.WebControls.DropDownList UniversityCode;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.DropDownList ddlStudyCenter;
    protected global::System.Web.UI.WebControls.TextBox LCenterKey;
}
