public partial class StudentCenter_TeachingManage_StudentApplyExamGradeCheckDetail
{
    protected global::System.Web.UI.WebControls.Content Content1;
    protected global::System.Web.UI.WebControls.Label lblUniversity;
    protected global::System.Web.UI.WebControls.Label lblRecruitBatchCode;
    protected global::System.Web.UI.WebControls.Label LevelName;
    protected global::System.Web.UI.WebControls.Label lblSpecialityName;
    protected global::System.Web.UI.WebControls.Label lblRealName;
    protected global::System.Web.UI.WebControls.Label lblLoginName;
    protected global::System.Web.UI.WebControls.Label lblBatchCode;
    protected global::System.Web.UI.WebControls.Label lblUpbuildCourseName;
    protected global::System.Web.UI.WebControls.Label lblShowExamGrade;
    protected global::System.Web.UI.WebControls.TextBox txtApplyReason;
    protected global::System.Web.UI.WebControls.Label lblApplyDate;
    protected global::System.Web.UI.WebControls.Label lblApplyMan;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.GridView GridViewApply;
}
