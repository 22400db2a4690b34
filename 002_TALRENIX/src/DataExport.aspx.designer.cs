public partial class Admin_StaDataExport_DataExport
{
    protected global::Admin_StaDataExport_Controls_CourseList CourseList1;
    protected global::Admin_StaDataExport_Controls_UniversityList UniversityList1;
    protected global::System.Web.UI.WebControls.TextBox tbCondition;
    protected global::Admin_StaDataExport_Controls_SubmitTaskList SubmitTaskList1;
    protected global::System.Web.UI.WebControls.Button ButtonSubmitOk;
    protected global::Admin_StaDataExport_Controls_DatetimeScope DatetimeScope1;
    protected global::System.Web.UI.WebControls.Label LabelTitle;
    protected global::System.Web.UI.WebControls.CheckBox cbPermitShare;
}
