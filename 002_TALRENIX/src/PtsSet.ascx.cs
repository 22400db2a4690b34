/*
 * Edits how one course in one batch is scored: total, pass and adjust scores, the four RelRate
 * percentages, and either a single point-score cap or three point-score items, each with its own
 * rate and cap. The batch comes from the BatchID query string and the course from the host through
 * CourseID, and both are kept in view state across postbacks. RateBind fills the boxes from the
 * stored record. SwitchPointScoreOption enables the fields and validators that fit the checked
 * radio button. GetPtScoreDetailRate reads the boxes back into a new entity for the host. The
 * three server validators check how the entered scores relate to each other.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Pts;
using TALRENIX.LMS.BusinessLogic.Pts;

public partial class TeacherCenter_Pts_Controls_PtsSet : System.Web.UI.UserControl
{
    /// <summary>
    /// Defaults to 0 and is stored in view state. RateBind treats 0 as "no course yet" and loads
    /// nothing.
    /// </summary>
    public int CourseID
    {
        get
        {
            if (ViewState["CourseID"] == null)
            {
                ViewState["CourseID"] = 0;
            }
            return (int)(ViewState["CourseID"]);
        }
        set
        {
            ViewState["CourseID"] = value;
        }
    }

    /// <summary>
    /// Set only from the BatchID query string on the first request. It reads 0 when that parameter
    /// is absent.
    /// </summary>
    private int BatchId
    {
        get
        {
            if (ViewState["BatchId"] == null)
            {
                ViewState["BatchId"] = 0;
            }
            return (int)(ViewState["BatchId"]);
        }
        set
        {
            ViewState["BatchId"] = value;
        }
    }

    /// <summary>
    /// Required boxes are parsed without a check, so Int32.Parse throws on empty or non-numeric
    /// text. Call this only after validation has passed.
    /// </summary>
    public Tb_r_PtScoreDetailRate GetPtScoreDetailRate()
    {
        Tb_r_PtScoreDetailRate entity = new Tb_r_PtScoreDetailRate();
        entity.BatchID = BatchId;
        entity.CourseID = CourseID;
        entity.TotalScore = Int32.Parse(TextBoxTotalScore.Text);
        entity.PassScore = Int32.Parse(TextBoxPassScore.Text);
        entity.AdjustScore = Int32.Parse(TextBoxAdjustScore.Text);
        entity.RelRateOlHw = Int32.Parse(TextBoxOlHw.Text);
        entity.RelRateOffHw = Int32.Parse(TextBoxOffHw.Text);
        entity.RelRatePointScore = Int32.Parse(TextBoxPointScore.Text);
        // Optional boxes are read only when they are non-empty. Boxes that SwitchPointScoreOption
        // emptied leave the new entity's properties at their initial values.
        if (!string.IsNullOrEmpty(TextBoxPointScoreMax.Text))
        {
            entity.PointScoreMax = Int32.Parse(TextBoxPointScoreMax.Text);
        }

        entity.RelRateOther = Int32.Parse(TextBoxOther.Text);
        if (!string.IsNullOrEmpty(TextBoxPS_OnlineTime.Text))
        {
            entity.RelRatePS_OnLineTime = Int32.Parse(TextBoxPS_OnlineTime.Text);
        }
        if (!string.IsNullOrEmpty(TextBoxPS_OnlineTimeMax.Text))
        {
            entity.PS_OnLineTimeMax = Int32.Parse(TextBoxPS_OnlineTimeMax.Text);
        }

        if (!string.IsNullOrEmpty(TextBoxPS_CwClick.Text))
        {
            entity.RelRatePS_CwClick = Int32.Parse(TextBoxPS_CwClick.Text);
        }
        if (!string.IsNullOrEmpty(TextBoxPS_CwClickMax.Text))
        {
            entity.PS_CwClickMax = Int32.Parse(TextBoxPS_CwClickMax.Text);
        }

        if (!string.IsNullOrEmpty(TextBoxPS_Forum.Text))
        {
            entity.RelRatePS_Forum = Int32.Parse(TextBoxPS_Forum.Text);
        }
        if (!string.IsNullOrEmpty(TextBoxPS_ForumMax.Text))
        {
            entity.PS_ForumMax = Int32.Parse(TextBoxPS_ForumMax.Text);
        }

        // CalByTotalPointScore is 1 only when rb_TotalPS is checked. It is 0 in every other case,
        // including when neither button is checked.
        if (rb_TotalPS.Checked)
        {
            entity.CalByTotalPointScore = 1;
        }
        else
        {
            entity.CalByTotalPointScore = 0;
        }
        return entity;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // RateBind runs before SwitchPointScoreOption, so the radio button loaded from the
            // record decides which fields stay enabled. In total mode the three item rates and
            // caps that RateBind just filled are cleared again. In item mode TextBoxPointScoreMax
            // is cleared. Without BatchID, the radio buttons keep their markup state.
            if (Request.QueryString["BatchID"] != null)
            {
                BatchId = Int32.Parse(Request.QueryString["BatchID"]);
                RateBind();
            }
            SwitchPointScoreOption();
        }
    }

    /// <summary>
    /// Loads nothing while CourseID is 0. The host must therefore set CourseID before this
    /// control's Page_Load, or call RefreshPage later.
    /// </summary>
    private void RateBind()
    {
        if (CourseID != 0)
        {
            Tb_r_PtScoreDetailRateLogic rateLogic = new Tb_r_PtScoreDetailRateLogic();
            Tb_r_PtScoreDetailRate entity = rateLogic.GetById(BatchId, CourseID);
            TextBoxTotalScore.Text = entity.TotalScore.ToString();
            TextBoxPassScore.Text = entity.PassScore.ToString();
            TextBoxAdjustScore.Text = entity.AdjustScore.ToString();
            TextBoxOlHw.Text = entity.RelRateOlHw.ToString();
            TextBoxOffHw.Text = entity.RelRateOffHw.ToString();
            TextBoxPointScore.Text = entity.RelRatePointScore.ToString();
            TextBoxPointScoreMax.Text = entity.PointScoreMax.ToString();
            TextBoxOther.Text = entity.RelRateOther.ToString();
            TextBoxPS_OnlineTime.Text = entity.RelRatePS_OnLineTime.ToString();
            TextBoxPS_OnlineTimeMax.Text = entity.PS_OnLineTimeMax.ToString();
            TextBoxPS_CwClick.Text = entity.RelRatePS_CwClick.ToString();
            TextBoxPS_CwClickMax.Text = entity.PS_CwClickMax.ToString();
            TextBoxPS_Forum.Text = entity.RelRatePS_Forum.ToString();
            TextBoxPS_ForumMax.Text = entity.PS_ForumMax.ToString();

            // The two radio buttons are set as a pair so that exactly one is checked whichever
            // value was stored.
            if (entity.CalByTotalPointScore == 1)
            {
                rb_TotalPS.Checked = true;
                rb_ItemPs.Checked = false;
            }
            else
            {
                rb_ItemPs.Checked = true;
                rb_TotalPS.Checked = false;
            }
        }

    }

    /// <summary>
    /// The two blocks are separate ifs, not an else. If neither button is checked nothing changes,
    /// and if both are checked the item block runs last and its settings win.
    /// </summary>
    private void SwitchPointScoreOption()
    {
        // Total mode clears and disables the item rates and caps and turns off their required
        // validators. Only the single point-score cap stays required.
        if (rb_TotalPS.Checked)
        {
            TextBoxPS_OnlineTime.Text = string.Empty;
            TextBoxPS_OnlineTimeMax.Text = string.Empty;
            TextBoxPS_CwClick.Text = string.Empty;
            TextBoxPS_CwClickMax.Text = string.Empty;
            TextBoxPS_Forum.Text = string.Empty;
            TextBoxPS_ForumMax.Text = string.Empty;
            TextBoxPS_OnlineTime.Enabled = false;
            TextBoxPS_OnlineTimeMax.Enabled = false;
            TextBoxPS_CwClick.Enabled = false;
            TextBoxPS_CwClickMax.Enabled = false;
            TextBoxPS_Forum.Enabled = false;
            TextBoxPS_ForumMax.Enabled = false;
            TextBoxPointScoreMax.Enabled = true;
            RequirePointScoreMax.Enabled = true;
            RequirePS_OnlineTime.Enabled = false;
            RequirePS_CwClick.Enabled = false;
            RequirePS_Forum.Enabled = false;
            RequirePS_OnlineTimeMax.Enabled = false;
            RequirePS_CwClickMax.Enabled = false;
            RequirePS_ForumMax.Enabled = false;
        }

        if (rb_ItemPs.Checked)
        {
            TextBoxPointScoreMax.Text = string.Empty;
            TextBoxPointScoreMax.Enabled = false;
            TextBoxPS_OnlineTime.Enabled = true;
            TextBoxPS_OnlineTimeMax.Enabled = true;
            TextBoxPS_CwClick.Enabled = true;
            TextBoxPS_CwClickMax.Enabled = true;
            TextBoxPS_Forum.Enabled = true;
            TextBoxPS_ForumMax.Enabled = true;
            RequirePointScoreMax.Enabled = false;
            RequirePS_OnlineTime.Enabled = true;
            RequirePS_CwClick.Enabled = true;
            RequirePS_Forum.Enabled = true;
            RequirePS_OnlineTimeMax.Enabled = true;
            RequirePS_CwClickMax.Enabled = true;
            RequirePS_ForumMax.Enabled = true;
        }
    }

    /// <summary>
    /// Marks the page invalid when the pass score plus the adjust score reaches the total. For
    /// example, total 100, pass 60 and adjust 40 gives 100 &gt;= 100, which is invalid. Adjust 39
    /// gives 99, which is valid.
    /// </summary>
    protected void CustomAdjustScore_ServerValidate(object source, ServerValidateEventArgs args)
    {
        int totalScore = Int32.Parse(TextBoxTotalScore.Text);
        int passScore = Int32.Parse(TextBoxPassScore.Text);
        int adjustScore = Int32.Parse(TextBoxAdjustScore.Text);
        // IsValid is only ever cleared here, so it otherwise stays as the framework passed it in.
        if (passScore + adjustScore >= totalScore)
        {
            args.IsValid = false;
        }
    }

    /// <summary>
    /// The four RelRate boxes must add up to exactly 100. For example, 40+20+30+10 passes, while
    /// 40+20+30+5 fails. Any non-numeric box lands in the catch and fails.
    /// </summary>
    protected void CustomTotal_ServerValidate(object source, ServerValidateEventArgs args)
    {
        try
        {
            int olHw = Int32.Parse(TextBoxOlHw.Text);
            int offHw = Int32.Parse(TextBoxOffHw.Text);
            int pointScore = Int32.Parse(TextBoxPointScore.Text);
            int other = Int32.Parse(TextBoxOther.Text);
            if (olHw + offHw + pointScore + other != 100)
            {
                args.IsValid = false;
            }
        }
        catch
        {
            args.IsValid = false;
        }
    }

    /// <summary>
    /// Checks only in item mode, where the three item rates must sum to 100 (for example 50+30+20).
    /// In total mode the args are left untouched. The cap boxes are not part of this check.
    /// </summary>
    protected void CustomPointScore_ServerValidate(object source, ServerValidateEventArgs args)
    {
        try
        {
            if (rb_ItemPs.Checked == true)
            {
                int PS_OnlineTime = Int32.Parse(TextBoxPS_OnlineTime.Text);
                int PS_CwClick = Int32.Parse(TextBoxPS_CwClick.Text);
                int PS_Forum = Int32.Parse(TextBoxPS_Forum.Text);

                if (PS_OnlineTime + PS_CwClick + PS_Forum != 100)
                {
                    args.IsValid = false;
                }
            }
        }
        catch
        {
            args.IsValid = false;
        }
       
    }

    /// <summary>
    /// Unchecks the other button in code before re-running SwitchPointScoreOption, so the field
    /// states never follow both modes.
    /// </summary>
    protected void rb_TotalPS_CheckedChanged(object sender, EventArgs e)
    {
        rb_ItemPs.Checked = false;
        SwitchPointScoreOption();
    }
    
    

    protected void rb_ItemPs_CheckedChanged(object sender, EventArgs e)
    {
        rb_TotalPS.Checked = false;
        SwitchPointScoreOption();
    }

    /// <summary>
    /// Reloads the boxes and radio buttons from the stored record. Like RateBind, it does nothing
    /// while CourseID is 0.
    /// </summary>
    public void RefreshPage()
    {
        RateBind();
    }
}
