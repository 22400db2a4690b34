public partial class StudentCenter_Thesis_SubmitThesis
{
    protected global::System.Web.UI.HtmlControls.HtmlTableRow showThesisTheme;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.Button btnSubmit;
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.Label lblTrueName;
    protected global::System.Web.UI.WebControls.Label lblTacheName;
    protected global::System.Web.UI.WebControls.Label lblStuSubmitETime;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow showCustomThesisTheme;
    protected global::System.Web.UI.WebControls.Label lblCustomThesisTheme;
    protected global::System.Web.UI.WebControls.TextBox txtThesisTheme;
    protected global::System.Web.UI.WebControls.Label lblAlert;
    protected global::System.Web.UI.WebControls.FileUpload txtAddFile;
}
