public partial class TeacherCenter_TeacherQuery_Bulletin_infoStatic
{
    protected global::Ascx_PageSet PageSet1;
    protected global::System.Web.UI.WebControls.GridView gw_Article;
    protected global::System.Web.UI.WebControls.DropDownList ColumnCode;
    protected global::System.Web.UI.WebControls.DropDownList ArticleType;
    protected global::System.Web.UI.WebControls.DropDownList UniversityCode;
    protected global::System.Web.UI.WebControls.TextBox BeginDate;
    protected global::System.Web.UI.WebControls.TextBox EndDate;
    protected global::System.Web.UI.WebControls.DropDownList CourseID;
    protected global::System.Web.UI.WebControls.TextBox MainHead;
    protected global::System.Web.UI.WebControls.DropDownList infoLevel;
    protected global::System.Web.UI.WebControls.GridView gw_Export;
}
