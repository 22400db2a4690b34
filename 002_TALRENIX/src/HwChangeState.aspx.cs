/*
 * Copies the integer selected in rblState into ChangeState1.State on first load and on each
 * selection change, when InitList also reloads that control.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class TeacherCenter_OfflineHw_HwChangeState : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ChangeState1.State = int.Parse(rblState.SelectedValue);
        }
    }

    protected void rblState_SelectedIndexChanged(object sender, EventArgs e)
    {
        ChangeState1.State = int.Parse(rblState.SelectedValue);
        ChangeState1.InitList();
    }

}
