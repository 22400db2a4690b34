public partial class StudentCenter_TeachingQuery_StudentRecruitInfo
{
    protected global::System.Web.UI.WebControls.Content BodyContent;
    protected global::System.Web.UI.WebControls.Label examinfo;
    protected global::System.Web.UI.WebControls.GridView gwRoom;
    protected global::System.Web.UI.WebControls.GridView gwScore;
    protected global::System.Web.UI.WebControls.Label infolist;
    protected global::System.Web.UI.WebControls.Button btnPrint;
}
