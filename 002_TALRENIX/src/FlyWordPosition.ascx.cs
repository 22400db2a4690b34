/*
 * Lists the terminal types returned by GetByIsNeedTranCode(1), each with a checkbox and a fly-word
 * position radio list. GetTerminalPlayPointSet turns every checked row into one record. Each
 * record carries the row's TerminalTypeCode data key, the play point code "FlyWord" and the
 * selected position.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare;

public partial class Admin_CoursewareManager_VideoAds_Controls_FlyWordPosition : System.Web.UI.UserControl
{
    public List<Rs_r_CourseWareAd> GetTerminalPlayPointSet()
    {
        List<Rs_r_CourseWareAd> entities = new List<Rs_r_CourseWareAd>();

        Rs_r_CourseWareAd entity = new Rs_r_CourseWareAd();
        // Unchecked rows are skipped, so an empty list means no terminal was chosen.
        foreach (GridViewRow gRow in gv_TerminalPoint.Rows)
        {
            CheckBox cb = (CheckBox)gRow.FindControl("cbFlyWord");
            RadioButtonList rbl = (RadioButtonList)gRow.FindControl("rbl_FlyWordLocation");
            
            if (cb.Checked == true)
            {
                // A new entity is made for each checked row, so every list entry is a separate
                // object.
                entity = new Rs_r_CourseWareAd();
                entity.TerminalTypeCode = gv_TerminalPoint.DataKeys[gRow.RowIndex].Values["TerminalTypeCode"].ToString();
                entity.PlaypointCode = "FlyWord";
                // The position is the value of the row's selected radio item.
                entity.FlyWordLocation = int.Parse(rbl.SelectedValue);
                entities.Add(entity);
            }
        }

        return entities;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Rows are bound only on the first request. On postback the grid is rebuilt from view
        // state, so the checkbox and radio states can be read.
        if (!IsPostBack)
        {
            this.BindTerminalType();
        }
    }
    private void BindTerminalType()
    {
        Rs_e_TerminalTypeLogic DBLogic = new Rs_e_TerminalTypeLogic();
        System.Data.DataTable dt = DBLogic.GetByIsNeedTranCode(1);
        gv_TerminalPoint.DataSource = dt;
        gv_TerminalPoint.DataBind();
    } 
}
