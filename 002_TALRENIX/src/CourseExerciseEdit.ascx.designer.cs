public partial class TeacherCenter_OnLineJob_Controls_CourseExerciseEdit
{
    protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
    protected global::System.Web.UI.WebControls.Literal LiteralCourseName;
    protected global::System.Web.UI.WebControls.Literal LiteralExCourseName;
    protected global::System.Web.UI.WebControls.TextBox txtExerciseName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected global::System.Web.UI.WebControls.TextBox txtExerciseDesc;
    protected global::System.Web.UI.WebControls.DropDownList ddlExerciseType;
    protected global::System.Web.UI.WebControls.TextBox txtMaxTry;
    protected global::AjaxControlToolkit.NumericUpDownExtender NumericUpDownExtender1;
    protected global::System.Web.UI.WebControls.TextBox txtPassScore;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
    protected global::System.Web.UI.WebControls.TextBox txtStartDate;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
    protected global::System.Web.UI.WebControls.TextBox txtEndDate;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    protected global::System.Web.UI.UpdatePanel UpdatePanel2;
    protected global::System.Web.UI.WebControls.Panel panel1;
    protected global::System.Web.UI.WebControls.RadioButtonList rblIsShowAnswer;
    protected global::System.Web.UI.WebControls.CustomValidator vld_ShowanswerConditionNotNull;
    protected global::System.Web.UI.WebControls.Panel spnShowAnswerCondition;
    protected global::System.Web.UI.WebControls.CheckBox chkUntilPass;
    protected global::System.Web.UI.WebControls.CheckBox chkUntilMaxTry;
    protected global::System.Web.UI.WebControls.CheckBox chkUntilDate;
    protected global::System.Web.UI.WebControls.TextBox txtShowDate;
    protected global::System.Web.UI.WebControls.DropDownList ddl_State;
    protected global::System.Web.UI.WebControls.Button btn_Save;
    protected global::System.Web.UI.WebControls.Button btn_Cancel;
}
