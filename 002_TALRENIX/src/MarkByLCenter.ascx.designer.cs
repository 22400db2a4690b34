public partial class TeacherCenter_OfflineHw_Controls_MarkByLCenter
{
    protected global::System.Web.UI.WebControls.TextBox txtLCenterName;
    protected global::System.Web.UI.WebControls.DropDownList ddlLCenter;
    protected global::System.Web.UI.WebControls.DropDownList ddlUserQueryType;
    protected global::System.Web.UI.WebControls.TextBox txtUserInfo;
    protected global::System.Web.UI.WebControls.DropDownList ddlQueryType;
    protected global::System.Web.UI.WebControls.GridView GridViewList;
    protected global::Ascx_PageSet PageSet1;
    public global::System.Web.UI.WebControls.GridView GridView_Export;
    public global::System.Web.UI.WebControls.GridView GridView_Error;
}
