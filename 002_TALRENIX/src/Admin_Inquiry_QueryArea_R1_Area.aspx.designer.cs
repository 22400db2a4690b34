public partial class Admin_Inquiry_QueryArea_R1_Area
{
    protected global::TALRENIX.LMS.Controls.Public.CustomGridView CustomGridView1;
    protected global::System.Web.UI.WebControls.DropDownList UniversityCode;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.DropDownList ddlStudyCenter;
    protected global::System.Web.UI.WebControls.TextBox LCenterKey;
}
