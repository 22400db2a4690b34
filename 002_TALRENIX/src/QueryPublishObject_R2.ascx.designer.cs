public partial class TeacherCenter_Inquiry_Controls_QueryPublishObject_R2
{
    protected global::System.Web.UI.WebControls.Button btnPublish;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.Button btnQuery;
    protected global::System.Web.UI.WebControls.GridView gw_SendObject;
    protected global::System.Web.UI.WebControls.Label lblQueryName;
    protected global::System.Web.UI.WebControls.DropDownList ddlQueryList;
    protected global::System.Web.UI.WebControls.DropDownList UniversityCode;
    protected global::System.Web.UI.WebControls.TextBox CourseName;
    protected global::System.Web.UI.WebControls.GridView gw_Course;
}
