public partial class TeacherCenter_Thesis_TeacherTopic
{
    protected global::System.Web.UI.WebControls.DropDownList UniversityCodeList;
    protected global::System.Web.UI.WebControls.DropDownList dropWriteBatchid;
    protected global::System.Web.UI.WebControls.DropDownList dropThemeId;
    protected global::System.Web.UI.WebControls.DropDownList dropStudentCode;
    protected global::System.Web.UI.WebControls.DropDownList dropReplyState;
    protected global::System.Web.UI.WebControls.Button btnQuery;
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.Button btnNoReply;
}
