public partial class TeacherCenter_OfflineHw_Notify
{
    protected global::System.Web.UI.WebControls.Literal LiteralTitle;
    protected global::System.Web.UI.WebControls.Button ButtonReturn;
    protected global::System.Web.UI.WebControls.Button ButtonClose;
    protected global::System.Web.UI.WebControls.Panel PanelMessage1;
    protected global::System.Web.UI.WebControls.TextBox TextBoxMessage1Title;
    protected global::System.Web.UI.WebControls.TextBox TextBoxMessage1;
    protected global::System.Web.UI.WebControls.Panel PanelSms1;
    protected global::System.Web.UI.WebControls.TextBox TextBoxSms1;
    protected global::System.Web.UI.WebControls.Panel PanelEmail1;
    protected global::System.Web.UI.WebControls.TextBox TextBoxEmail1Title;
    protected global::System.Web.UI.WebControls.TextBox TextBoxEmail1;
    protected global::System.Web.UI.WebControls.Panel PanelMessage2;
    protected global::System.Web.UI.WebControls.TextBox TextBoxMessage2Title;
    protected global::System.Web.UI.WebControls.TextBox TextBoxMessage2;
    protected global::System.Web.UI.WebControls.Panel PanelSms2;
    protected global::System.Web.UI.WebControls.TextBox TextBoxSms2;
    protected global::System.Web.UI.WebControls.Panel PanelEmail2;
    protected global::System.Web.UI.WebControls.TextBox TextBoxEmail2Title;
    protected global::System.Web.UI.WebControls.TextBox TextBoxEmail2;
    protected global::System.Web.UI.WebControls.CheckBox CheckBoxIsSms1;
    protected global::System.Web.UI.WebControls.CheckBox CheckBoxIsEmail1;
    protected global::System.Web.UI.WebControls.CheckBox CheckBoxIsMessage1;
    protected global::System.Web.UI.WebControls.CheckBox CheckBoxIsSms2;
    protected global::System.Web.UI.WebControls.CheckBox CheckBoxIsEmail2;
    protected global::System.Web.UI.WebControls.CheckBox CheckBoxIsMessage2;
}
