public partial class Teacher_Rules
{
    protected global::System.Web.UI.WebControls.Panel pnl_RulesList;

    protected global::System.Web.UI.WebControls.GridView gv_RulesList;

    protected global::System.Web.UI.WebControls.Panel pnl_ExerciseValidate;

    protected global::System.Web.UI.WebControls.Xml xml_CheckResult;

    protected global::System.Web.UI.WebControls.Label lbl_Message;

    protected global::System.Web.UI.WebControls.Panel pnl_ValidateButton;

    protected global::System.Web.UI.WebControls.Button btn_ValidatePapers;

    protected global::System.Web.UI.WebControls.Button btn_Back;

    protected global::System.Web.UI.WebControls.Panel pnl_FormButton;

    protected global::System.Web.UI.WebControls.Button btn_AddPapers;

    protected global::System.Web.UI.WebControls.Button btn_Back_Validate;
}
