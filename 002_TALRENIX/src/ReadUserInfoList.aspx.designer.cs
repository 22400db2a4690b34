public partial class TeacherCenter_TeacherQuery_Bulletin_ReadUserInfoList
{
    protected global::System.Web.UI.WebControls.Label lblCourseName;
    protected global::System.Web.UI.WebControls.Label lblMainHead;
    protected global::System.Web.UI.WebControls.Label lblCheckTime;
    protected global::System.Web.UI.WebControls.Button btnBack;
    protected global::System.Web.UI.WebControls.GridView gwFeedBack;
}
