public partial class StudentCenter_Behavior_Mall_ExchangeResource
{
    protected global::StudentCenter_Behavior_Mall_Controls_ResourseForExchange ResourseForExchange1;
    protected global::System.Web.UI.WebControls.DropDownList ddlResourceType;
    protected global::System.Web.UI.WebControls.ImageButton ibtnPointsSort;
    protected global::System.Web.UI.WebControls.ImageButton ibtnPointsSortUp;
    protected global::System.Web.UI.WebControls.ImageButton ibtnExCountSort;
    protected global::System.Web.UI.WebControls.ImageButton ibtnExCountSortUp;
    protected global::System.Web.UI.WebControls.TextBox txtPointsFrom;
    protected global::System.Web.UI.WebControls.TextBox txtPointsTo;
    protected global::System.Web.UI.WebControls.TextBox txtResourceName;
}
