public partial class TeacherCenter_Inquiry_Controls_QueryPublishObject_R2_searchresult
{
    protected global::System.Web.UI.WebControls.TextBox LCenterKey;
    protected global::System.Web.UI.WebControls.DropDownList ddlStudyCenter;
    protected global::System.Web.UI.WebControls.TextBox TextBoxBeginTime;
    protected global::System.Web.UI.WebControls.TextBox TextBoxEndTime;
    protected global::System.Web.UI.WebControls.GridView gvList;
}
