public partial class StudentCenter_UnitExamExemption_UnitExamExemptionApply
{
    protected global::System.Web.UI.WebControls.Label LblBatchCode;
    protected global::System.Web.UI.WebControls.Label LblApplyBeginTime;
    protected global::System.Web.UI.WebControls.Label LblApplyEndTime;
    protected global::System.Web.UI.WebControls.Label LblRealName;
    protected global::System.Web.UI.WebControls.Label LblSex;
    protected global::System.Web.UI.WebControls.Label LblNation;
    protected global::System.Web.UI.WebControls.Label LblBirthdate;
    protected global::System.Web.UI.WebControls.Label LblCertificateno;
    protected global::System.Web.UI.WebControls.Label LblUniversityno;
    protected global::System.Web.UI.WebControls.Label LblUniversityName;
    protected global::System.Web.UI.WebControls.Label LblLcenterName;
    protected global::System.Web.UI.WebControls.Label LblRecruitBatchCode;
    protected global::System.Web.UI.WebControls.Label LblStatusBatchCode;
    protected global::System.Web.UI.WebControls.Label LblLevel;
    protected global::System.Web.UI.WebControls.Label LblSpeciality;
    protected global::System.Web.UI.WebControls.Label LblPhone;
    protected global::System.Web.UI.WebControls.Label LblMobile;
    protected global::System.Web.UI.WebControls.Label LblStudentName;
    protected global::System.Web.UI.WebControls.Label LblUniversityName2;
    protected global::System.Web.UI.WebControls.DataGrid dgUnitExamVoidCourse;
    protected global::System.Web.UI.WebControls.GridView gdvApplySubject;
    protected global::System.Web.UI.WebControls.DataList DlFile;
    protected global::System.Web.UI.WebControls.TextBox TxtRemark;
    protected global::System.Web.UI.WebControls.TextBox txtCertificateNo;
}
