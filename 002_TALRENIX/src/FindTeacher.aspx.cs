/*
 * Lets a user search chat teachers by login name and real name, then pick them from a grid. Each
 * row's first column gets a radio button or checkbox that carries the teacher ID and login name as
 * attributes. The filter query value goes straight to the search. RadioMode=1 switches the grid to
 * single selection.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessLogic.Teacher;
using TALRENIX.LMS.BusinessLogic.Chat;

public partial class Admin_Chat_FindTeacher : System.Web.UI.Page
{
    /// <summary>
    /// Being static, this one instance serves every request.
    /// </summary>
    private static readonly TeacherLogic teacherLogic = new TeacherLogic();
    protected void Page_Load(object sender, EventArgs e)
    {
        
        // The base tag makes links and form posts open in the same window.
        this.Header.Controls.Add(new LiteralControl("<base target='_self' />"));
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        gridUsers.DataSource = teacherLogic.GetChatTeacherList(txtUserName.Text.Trim(), Request.QueryString["filter"], txtRealName.Text.Trim());
        gridUsers.DataBind(); 
    }

    private bool IsRadioSelectMode
    {
        get
        {
            // Any value other than exactly "1", or no value at all, means checkbox mode.
            return Request.QueryString["RadioMode"] != null && Request.QueryString["RadioMode"] == "1" ? true : false;
        }
    }

    

    protected void gridUsers_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            System.Data.DataRowView dv = (System.Data.DataRowView)e.Row.DataItem;
            LiteralControl ctl=null;
            if (IsRadioSelectMode)
            {
                // Every radio shares the name 'user', so the browser allows only one choice; the
                // login name is HTML-encoded because it sits inside an attribute.
                ctl = new LiteralControl(string.Format("<input type='radio' name='user' userid='{0}' loginname='{1}' />", dv["TeacherID"], HttpUtility.HtmlEncode(Convert.ToString(dv["LoginName"]))));
            }
            else
            {
                ctl = new LiteralControl(string.Format("<input type='checkbox' userid='{0}' loginname='{1}' />", dv["TeacherID"], HttpUtility.HtmlEncode(Convert.ToString(dv["LoginName"]))));
            }

            e.Row.Cells[0].Controls.Add(ctl);
        }
    }
}
