/*
 * Lets an editor pick, for each terminal type, the play points where an external-link ad appears.
 * On the first request the grid is bound to the terminal types returned by GetByIsNeedTranCode(1).
 * Each data row gets a check box list of play points whose VideoAdsType is 1.
 * GetTerminalPlayPointSet later reads the checked boxes into one Rs_r_CourseWareAd per terminal
 * and play point pair.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessEntities.CourseWare;

public partial class Admin_CoursewareManager_VideoAds_Controls_URLPlayPoint :
    System.Web.UI.UserControl
{
    #region 页面事件

    ///<Summary>
    /// Page_Load
    ///</Summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            BindTerminalType();
        }
    }

    ///<Summary>
    /// gv_TerminalPoint_RowDataBound
    ///</Summary>
    protected void gv_TerminalPoint_RowDataBound(object sender,
        GridViewRowEventArgs e)
    {
        // The play point list is fetched again for every row event, header and footer included, so
        // each terminal row offers the same choices.
        List<Rs_e_PlayPoint> PlayPointList = this.GetPlayPointList();
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBoxList cbl = (CheckBoxList)e.Row.FindControl("cbl_PlayPoint");
            cbl.DataSource = PlayPointList;
            cbl.DataTextField = "PlaypointName";
            cbl.DataValueField = "PlaypointCode";
            cbl.DataBind();
        }
    }

    #endregion

    #region 自定义函数

    /// <summary>
    /// 获取终端列表
    /// </summary>       

    private void BindTerminalType()
    {
        Rs_e_TerminalTypeLogic TerminalTypeLogic =
            new Rs_e_TerminalTypeLogic();

        DataTable dt = TerminalTypeLogic.GetByIsNeedTranCode(1);

        this.gv_TerminalPoint.DataSource = dt;
        this.gv_TerminalPoint.DataBind();
    }

    /// <summary>
    /// 获取播放点列表
    /// </summary>
    /// <returns></returns>
    List<Rs_e_PlayPoint> GetPlayPointList()
    {
        Rs_e_PlayPointLogic PlayPointLogic = new Rs_e_PlayPointLogic();
        List<Rs_e_PlayPoint> list = PlayPointLogic.GetAll();
        List<Rs_e_PlayPoint> newList = new List<Rs_e_PlayPoint>();
        foreach (Rs_e_PlayPoint entity in list)
        {
            // 播放类型指定为 1：外部链接
            if (entity.VideoAdsType == 1)
            {
                newList.Add(entity);
            }
        }
        return newList;
    }

    /// <summary>
    /// 获取终端播放点设置
    /// </summary>
    /// <returns></returns>
    public List<Rs_r_CourseWareAd> GetTerminalPlayPointSet()
    {
        List<Rs_r_CourseWareAd> terminalPlayPointSet = new List<Rs_r_CourseWareAd>();
        Rs_r_CourseWareAd entity = new Rs_r_CourseWareAd();

        // The check box items are bound only on the first request, so on postback they come back
        // through view state. Two terminals with one and two boxes checked give three entries.
        foreach (GridViewRow gvr in this.gv_TerminalPoint.Rows)
        {
            CheckBoxList cbl = (CheckBoxList)gvr.FindControl("cbl_PlayPoint");
            for (int i = 0; i < cbl.Items.Count; i++)
            {
                if (cbl.Items[i].Selected)
                {
                    //insert
                    entity = new Rs_r_CourseWareAd();
                    // The terminal code comes from the grid's data keys, so its DataKeyNames must
                    // include TerminalTypeCode.
                    entity.TerminalTypeCode =
                        this.gv_TerminalPoint.DataKeys[gvr.RowIndex].Values["TerminalTypeCode"].ToString();
                    entity.PlaypointCode = cbl.Items[i].Value;
                    // 广告悬浮文字坐标 暂时设置为默认值
                    entity.FlyWordLocation = 0;
                    terminalPlayPointSet.Add(entity);
                }
            }

        }
        return terminalPlayPointSet;
    }

    #endregion
}
