/*
 * Shows the signed-in student's expense records and balance for the expense type picked in a
 * drop-down, querying both on the first request and again each time the type changes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.DataAccess.Oracle.StudentQuery;

public partial class StudentCenter_TeachingQuery_StudentExpensesInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks from the drop-down skip this branch, because the change handler rebinds on its
        // own.
        if (!IsPostBack)
        {
            databind();
        }
    }
    protected void ddlExpensesType_SelectedIndexChanged(object sender, EventArgs e)
    {
        databind();
    }
    /// <summary>
    /// 本人费用明细和余额，按费用类型：1-学费，2-考试费，3-教材费，4-入学考试费，5-杂费
    /// </summary>
    protected void databind()
    {
        StudentQueryDataAccess das = new StudentQueryDataAccess();
        // The list and the balance are queried with the same student code and type, so the two
        // views always describe the same selection.
        string studentCode = WebSession.StudentSchoolInfomation.StudentCode;
        // Convert.ToInt32 throws unless the selected item's value is an integer.
        int expensesType = Convert.ToInt32(ddlExpensesType.SelectedValue);

        GridViewExpenses.DataSource = das.GetStudentExpenses(studentCode, expensesType);
        GridViewExpenses.DataBind();

        FormViewBalance.DataSource = das.GetStudentBalance(studentCode, expensesType);
        FormViewBalance.DataBind();
    }
}
