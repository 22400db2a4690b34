public partial class StudentCenter_CourseWare_CourseWareList
{
    protected global::System.Web.UI.WebControls.Label tip;
    protected global::System.Web.UI.WebControls.DataList dlCourseware;
    protected global::System.Web.UI.WebControls.HyperLink lBtnVirExp;
}
