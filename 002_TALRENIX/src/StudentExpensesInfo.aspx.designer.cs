public partial class StudentCenter_TeachingQuery_StudentExpensesInfo
{
    protected global::System.Web.UI.WebControls.Content BodyContent;
    protected global::System.Web.UI.WebControls.DropDownList ddlExpensesType;
    protected global::System.Web.UI.WebControls.GridView GridViewExpenses;
    protected global::System.Web.UI.WebControls.FormView FormViewBalance;
}
