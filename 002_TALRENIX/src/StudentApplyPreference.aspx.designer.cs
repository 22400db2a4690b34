public partial class StudentCenter_TeachingManage_StudentApplyPreference
{
    protected global::System.Web.UI.WebControls.Content Content1;
    protected global::System.Web.UI.WebControls.Label lblUniversity;
    protected global::System.Web.UI.WebControls.Label lblPreferenceCredit;
    protected global::System.Web.UI.WebControls.LinkButton btnPreferenceCredit;
    protected global::System.Web.UI.WebControls.Label lblPreferenceTuition;
    protected global::System.Web.UI.WebControls.LinkButton btnPreferenceTuition;
    protected global::System.Web.UI.WebControls.GridView GridViewPreference;
    protected global::System.Web.UI.WebControls.Label lblStudentInfo;
    protected global::System.Web.UI.WebControls.GridView GridViewSelectCourse;
}
