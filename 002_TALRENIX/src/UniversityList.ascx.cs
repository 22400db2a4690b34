/*
 * Lets a page pick several universities from a checkbox list, or all of them through a separate
 * check box. The choice can be read back as a list of codes or as a readable summary. The list is
 * bound from UniversityLogic on first load only and then kept by postback state. Checking the all
 * box clears any picked items and collapses the list. The show and hide images expand and collapse
 * the list, and showing it unchecks the all box. Changes to the all box raise
 * UniversityCheckChanged to the hosting page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessLogic.Teaching;

/// <summary>
/// 多选下拉框
/// </summary>
public partial class Admin_StaDataExport_Controls_UniversityList : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The title comes from getTitle, which falls back to a default label stored in
            // ViewState.
            LiteralTitle.Text = getTitle + "：";
            UniversityLogic lCollege = new UniversityLogic();
            List<University> dtsCollege = lCollege.GetAllUniversitys();
            cblUniversity.DataSource = dtsCollege;
            cblUniversity.DataTextField = "UniversityName";
            // Items display UniversityName and carry UniversityCode, which Value returns.
            cblUniversity.DataValueField = "UniversityCode";
            cblUniversity.DataBind();
            MultiSelUniList.Visible = true;
            imgHide.Visible = true;
            imgShow.Visible = false;
        }
    }
    /// <summary>
    /// Scratch buffer, reset and rebuilt on each read of Value.
    /// </summary>
    private string strSelectedItems = "";
    /// <summary>
    /// Joins the selected codes with commas; for example, codes 10 and 12 give 10,12. With nothing
    /// selected, it returns an empty string if the all box is checked and null otherwise, so
    /// callers can tell "all" apart from "no choice".
    /// </summary>
    public string Value
    {
        get
        {
            strSelectedItems = "";
            for (int i = 0; i < cblUniversity.Items.Count; i++)
            {
                if (cblUniversity.Items[i].Selected)
                {
                    if (strSelectedItems == "")
                    {
                        strSelectedItems = cblUniversity.Items[i].Value;
                    }
                    else
                    {
                        strSelectedItems += "," + cblUniversity.Items[i].Value;
                    }
                }
            }
            if (strSelectedItems == "" && !cbAll.Checked)
            {
                strSelectedItems = null;
            }
            return strSelectedItems;
           
        }
       
    }
    private string strCondition = "";
    /// <summary>
    /// Builds the title, a colon and up to five selected names. At the fifth name, three dots are
    /// appended and the loop stops, even when exactly five are chosen. For example, seven picks
    /// give title:a,b,c,d,e..., and no picks with the all box checked append the all label instead.
    /// </summary>
    public string QueryCondition
    {
        get
        {
            strCondition = getTitle + ":";
            int number=0;
            for (int i = 0; i < cblUniversity.Items.Count; i++)
            {
                if (cblUniversity.Items[i].Selected)
                {
                    if (number == 0)
                    { strCondition += cblUniversity.Items[i].Text; }
                    else
                    { strCondition += "," + cblUniversity.Items[i].Text; }
                    number++;
                    if (number >= 5)
                    { strCondition += "..."; break; }
                }
            }
            if (number == 0 && cbAll.Checked)
            {
                strCondition+=" 全部";
            }
            return strCondition;
        }
    }

    public string getTitle
    {
        get
        {
            // Kept in ViewState so a title set by the host page survives postbacks.
            if (ViewState["strTitle"] == null)
            {
                ViewState["strTitle"] = "选择院校";
            }
            return ViewState["strTitle"].ToString();
        }
        set
        {
            ViewState["strTitle"] = value;
        }
    }

    public event ChangeUniverCheckEventHandler UniversityCheckChanged;

    /// <summary>
    /// Forwards to UniversityCheckChanged only when a handler is attached.
    /// </summary>
    protected virtual void OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (UniversityCheckChanged!=null)
        {
            UniversityCheckChanged(this,e);//激活调用其他页面的方法
        }
    }
    protected void cbAll_CheckedChanged(object sender,EventArgs e)
    {
         // Selecting all empties the list selection first, so Value then returns an empty string
         // rather than codes.
         if (cbAll.Checked)
        {
            //处理选择的
            ClearSelection();
            MultiSelUniList.Visible = false;
            imgHide.Visible = false;
            imgShow.Visible = true;
            imgShow.Enabled = true;
        }
        else
        {
            MultiSelUniList.Visible = true;
            imgShow.Visible = false;
            imgHide.Visible = true;
            imgHide.Enabled = true;
        }
        // Raised after both branches, whether the all box was checked or cleared.
        if (UniversityCheckChanged != null)
         {
             UniversityCheckChanged(this, e);//激活调用其他页面的方法
         }
        
    }
    private void ClearSelection()
    {
        for (int i = 0; i < cblUniversity.Items.Count; i++)
        {
            if (cblUniversity.Items[i].Selected)
            {
                cblUniversity.Items[i].Selected = false;
            }
        }
    }
    protected void imgShow_Click(object sender, ImageClickEventArgs e)
    {
        // Opening the list drops the all choice, so the picks made next are read as individual
        // codes.
        if (cbAll.Checked)
        {
            cbAll.Checked = false;
        }
        MultiSelUniList.Visible = true;
        imgShow.Visible = false;
        imgHide.Visible = true;
        imgHide.Enabled = true;
    }
    protected void imgHide_Click(object sender, ImageClickEventArgs e)
    {
        // Only hides the list; the current selections remain and still count in Value.
        MultiSelUniList.Visible = false;
        imgHide.Visible = false;
        imgShow.Visible = true;
        imgShow.Enabled = true;
    }
}
