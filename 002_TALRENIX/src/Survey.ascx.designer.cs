public partial class StudentCenter_Survey_Survey
{
    protected global::System.Web.UI.WebControls.GridView gwSurvery;
}
