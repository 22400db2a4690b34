public partial class StudentCenter_TeachingManage_StudentAcademicYearReg
{
    protected global::System.Web.UI.WebControls.Label lblYearCode;
    protected global::System.Web.UI.WebControls.Label lblYearName;
    protected global::System.Web.UI.WebControls.Label lblRegBTime;
    protected global::System.Web.UI.WebControls.Label lblRegETime;
    protected global::System.Web.UI.WebControls.TextBox txtRemark;
    protected global::System.Web.UI.WebControls.HiddenField hiddenAcademicID;
    protected global::System.Web.UI.WebControls.Label lblRegInfo;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Literal Literal1;
}
