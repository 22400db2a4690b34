/*
 * Edits the option list of one question, which is held entirely in ViewState as a
 * Tb_e_OptionCollection that the host sets. The add and delete buttons grow or shrink the list at
 * its end. Once IsFirstLoad is false, Page_Load copies the grid's text boxes and the type-specific
 * setting back into the collection before the button events run. OnPreRender rebinds the grid from
 * the collection on every request and shows the panel for the question type, and types other than
 * 1 and 2 hide the option editor.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 用户自定义选项卡问题的选项管理器
/// </summary>
public partial class Inquiry_Controls_Tb_e_OptionManager : System.Web.UI.UserControl
{

    /// <summary>
    /// 当前处理的题目选项信息
    /// </summary>
    public Tb_e_OptionCollection CurrentOptions
    {
        get
        {
            // OnPreRender reads this on every request, so the host must set it before then.
            if (ViewState["Tb_e_OptionCollection"] == null)
            {
                throw new ArgumentException("题项信息尚未初始化");
            }

            return (Tb_e_OptionCollection)ViewState["Tb_e_OptionCollection"];
        }
        set
        {
            ViewState["Tb_e_OptionCollection"] = value;
        }
    }

    /// <summary>
    /// 指示数据的绑定模式
    /// 服务器数据绑定（true） || 客户端回调方式绑定（false）
    /// </summary>
    public bool IsFirstLoad
    {
        get
        {
            if (ViewState["IsFirstLoad"] == null)
            {
                ViewState["IsFirstLoad"] = true;
            }
            return (Boolean)ViewState["IsFirstLoad"];

        }
        set
        {
            ViewState["IsFirstLoad"] = value;
        }
    }



    /// <summary>
    /// 在加载完成页面后即可获得数据
    /// 后执行服务器客户端数据绑定
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Harvests the typed values only after a button has cleared IsFirstLoad. Before that, the
        // scope dropdown is filled once, while it has no items.
        if (!IsFirstLoad)
        {
            gvOptionList_GetData();
        }
        else if (ddlScopeList.Items.Count==0)
        {
            ddlScopeList.DataSource = MatrixScopeLogic.GetInstance().GetScopeList();
            ddlScopeList.DataTextField = "Name";
            ddlScopeList.DataValueField = "ID";
            ddlScopeList.DataBind();
        }
    }
    
    /// <summary>
    /// 客户端服务器绑定前执行
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPreRender(EventArgs e)
    {
        #region 客户端服务器绑定之前绑定数据

        // Runs on every request, so the grid always shows the current collection, including any
        // option just added or removed.
        gvOptionList_DataBind();
        
        #endregion

        divMatrix.Visible = false;
        divSelect.Visible = false;
        divOptionManager.Visible = true;
        switch (this.CurrentOptions.TitleType) {
            //开始加载自己特殊要求的界面
            case 1:
                divSelect.Visible = true;
                rblOther.SelectedValue = CurrentOptions.ExpandParm.ToString();
                break;
            case 2:
                divMatrix.Visible = true;
                ddlScopeList.SelectedValue = CurrentOptions.ExpandParm.ToString();
                break;
            default:
                divOptionManager.Visible = false;
                break;
        }
        
        base.OnPreRender(e);
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        gvOptionList_AddOption();
        IsFirstLoad = false;
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        gvOptionList_DeleteOption();
        IsFirstLoad = false;
    }
    protected void gvOptionList_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lblNum = (Label)e.Row.FindControl("lblNO");
            switch (CurrentOptions.TitleType)
            {
                case 1:
                    // Type 1 rows are lettered from the row index plus 65: 0 gives 'A' and 25
                    // gives 'Z', which is why adding is capped at 26 options.
                    lblNum.Text = Convert.ToChar(e.Row.RowIndex + 65).ToString();
                    break;
                case 2:
                    lblNum.Text = string.Format("（{0}）", e.Row.RowIndex + 1);
                    break;
                default:

                    break;

            }
           
        }
    }

    //GridView添加一个问题
    private void gvOptionList_AddOption()
    {
        //对上限字符进行判断
        if (CurrentOptions.TitleType == 1 && this.CurrentOptions.Options.Count + 1 > 26)//选项数上限
        {
            // With 26 options, Count + 1 is 27 > 26, so a type-1 question refuses the add and
            // shows a message.
            BasePage.MessgeBox("选项数不能超过26个！", Page);
            return;
        }


        // A blank option is appended at the end, and its text arrives from the grid on a later
        // postback.
        CurrentOptions.Options.Add(new Tb_e_Option());

    }
    //GridView删除一个问题
    private void gvOptionList_DeleteOption()
    {
        // Keeps at least one option: with Count 1, Count - 1 = 0 <= 0, so a message is shown and
        // nothing is removed.
        if (this.CurrentOptions.Options.Count - 1 <= 0)
        {
            BasePage.MessgeBox("至少有一个选项！", Page);
            return;
        }
        if (gvOptionList.Rows.Count != 0)
        {
            // Always removes the last option, not a selected one.
            CurrentOptions.Options.RemoveAt(CurrentOptions.Options.Count - 1);
        }
    }

    /// <summary>
    /// 提取页面数据项
    /// </summary>
    private void gvOptionList_GetData()
    {

        // Rebuilds the list from the grid rows, so each option keeps only its trimmed text and the
        // other constructor arguments are 0. The text box is found by its position,
        // Cells[1].Controls[1].
        List<Tb_e_Option> options = new List<Tb_e_Option>();
        foreach (GridViewRow gvr in gvOptionList.Rows)
        {
            TextBox txtOption = (TextBox)gvr.Cells[1].Controls[1];
            txtOption.Text = txtOption.Text.Trim();//清除两边的空格
            options.Add(new Tb_e_Option(0, 0, txtOption.Text, 0));
        }

        //保存到 ViewState 中
        CurrentOptions.Options = options;
        switch (CurrentOptions.TitleType)
        {
            case 1:
                // The setting comes from the radio list for type 1 and from the scope dropdown for
                // type 2.
                CurrentOptions.ExpandParm = Convert.ToInt32(rblOther.SelectedValue);
                break;
            case 2:
                CurrentOptions.ExpandParm = Convert.ToInt32(ddlScopeList.SelectedValue);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 数据绑定数据
    /// </summary>
    private void gvOptionList_DataBind()
    {
        gvOptionList.DataSource = CurrentOptions.Options;
        gvOptionList.DataBind();
    }



}
