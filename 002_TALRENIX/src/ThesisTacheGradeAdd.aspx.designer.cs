public partial class TeacherCenter_Thesis_ThesisTacheGradeAdd
{
    protected global::System.Web.UI.WebControls.Content Content1;
    protected global::System.Web.UI.WebControls.Label lblWriteBatch;
    protected global::System.Web.UI.WebControls.Label lblWriteTache;
    protected global::System.Web.UI.WebControls.Label lblThemeName;
    protected global::System.Web.UI.WebControls.RadioButtonList rbConfirmContribution;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl colorprompt;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow showSelfThesisTheme;
    protected global::System.Web.UI.WebControls.Label lblSelfThesisTheme;
    protected global::System.Web.UI.WebControls.TextBox txtSelfThesisTheme;
    protected global::System.Web.UI.WebControls.Label lblRealname;
    protected global::System.Web.UI.WebControls.Label lblUniversitystuno;
    protected global::System.Web.UI.WebControls.Label lblLevelName;
    protected global::System.Web.UI.WebControls.Label lblSpecialityName;
    protected global::System.Web.UI.WebControls.Label lblgraduateschool;
    protected global::System.Web.UI.WebControls.Label lblspeciality;
    protected global::System.Web.UI.WebControls.Label lblcompany;
    protected global::System.Web.UI.WebControls.Label lblemail;
    protected global::System.Web.UI.WebControls.Label lblofficephone;
    protected global::System.Web.UI.WebControls.Label lblhomephone;
    protected global::System.Web.UI.WebControls.Label lblmobilephone;
    protected global::System.Web.UI.WebControls.Label lblstudentsavepath;
    protected global::System.Web.UI.WebControls.Label lblTeacherRemarkTime;
    protected global::System.Web.UI.WebControls.DropDownList dropTacheMark;
    protected global::System.Web.UI.WebControls.TextBox txtTacheMark;
    protected global::System.Web.UI.WebControls.Label lblteacherreadsavepath;
    protected global::System.Web.UI.WebControls.FileUpload txtAddFile;
    protected global::System.Web.UI.WebControls.TextBox txtTeacherRemark;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow showThesisTheme;
    protected global::System.Web.UI.WebControls.TextBox txtThesisTheme;
    protected global::System.Web.UI.WebControls.Label lblReportMessage;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.Button btnBack;
    protected global::System.Web.UI.WebControls.Literal lblTable;
}
