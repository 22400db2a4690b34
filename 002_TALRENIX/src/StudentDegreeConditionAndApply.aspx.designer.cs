public partial class StudentCenter_GraduateManage_StudentDegreeConditionAndApply
{
    protected global::System.Web.UI.WebControls.Label LblDegreeCourseMinMark;
    protected global::System.Web.UI.WebControls.Label LblDegreeCourseAvgMark;
    protected global::System.Web.UI.WebControls.Label LblDegreeEnglishMark;
    protected global::System.Web.UI.WebControls.Label LblThesisMark;
    protected global::System.Web.UI.WebControls.Label LblDissertationMark;
    protected global::System.Web.UI.WebControls.Label LblMarkupExamCredit;
    protected global::System.Web.UI.WebControls.Label LblOther;
    protected global::System.Web.UI.WebControls.DropDownList DdlDegreeBatch;
    protected global::System.Web.UI.WebControls.GridView DltApply;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow TrBatch;
    protected global::System.Web.UI.WebControls.Label LblApplyMessage;
    protected global::System.Web.UI.WebControls.Button BtnApply;
    protected global::System.Web.UI.WebControls.Button BtnCancelApply;
    protected global::System.Web.UI.WebControls.Panel PalDegreeApply;
    protected global::System.Web.UI.WebControls.Panel PalDegreeCondition;
}
