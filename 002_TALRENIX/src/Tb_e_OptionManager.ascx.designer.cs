public partial class Inquiry_Controls_Tb_e_OptionManager
{
    protected global::System.Web.UI.WebControls.DropDownList ddlScopeList;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMatrix;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSelect;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOptionManager;
    protected global::System.Web.UI.WebControls.RadioButtonList rblOther;
    protected global::System.Web.UI.WebControls.GridView gvOptionList;
}
