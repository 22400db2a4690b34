/*
 * Lists video ads in a paged grid filtered by Filter. It can show a radio selection column and an
 * operation column. OnInit registers QueryData with the PageSet1 pager, which calls it to fetch
 * one page at a time. Refresh and row deletes rebind through that pager. Each row's radio button
 * gets the client handler setRadio, and CheckedVideoAdsID reports which row was checked on
 * postback.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.Controls.Public;
using System.Collections;

public partial class Admin_CoursewareManager_VideoAds_Controls_AdsList : System.Web.UI.UserControl
{
    protected string TotalRowCount;
    #region Property
    public bool ShowSelect
    {
        get
        {
            if (ViewState["ShowSelect"] == null)
            {
                // The selection column is hidden by default.
                ViewState["ShowSelect"] = false;
            }
            return (bool)ViewState["ShowSelect"];
        }
        set { ViewState["ShowSelect"] = value; }
    }
    public bool ShowOperate
    {
        get
        {
            if (ViewState["ShowOperate"] == null)
            {
                // The operation column is shown by default.
                ViewState["ShowOperate"] = true;
            }
            return (bool)ViewState["ShowOperate"];
        }
        set { ViewState["ShowOperate"] = value; }
    }
    public string Filter
    {
        get
        {
            if (ViewState["Filter"] == null)
            {
                ViewState["Filter"] = "";
            }
            return (string)ViewState["Filter"];
        }
        set { ViewState["Filter"] = value; }
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The pager is wired during init so that it is ready before load and postback event handling.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        PageSet1.pageInit(gw_VideoAds, new DataSourceDelegate(QueryData));
    }
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // Columns 0 and 6 are addressed by position, so they depend on the column order in the
        // grid markup.
        gw_VideoAds.Columns[0].Visible = ShowSelect;
        gw_VideoAds.Columns[6].Visible = ShowOperate;
    }
    /// <summary>
    /// pageIndex is 1-based. For example, page 3 with size 10 gives beginRow (3-1)*10 = 20. total
    /// receives the full filtered row count from the logic layer.
    /// </summary>
    private IList QueryData(int pageIndex, int pageSize, out int total)
    {
        // 分页
        int beginRow = (pageIndex - 1) * pageSize;

        Rs_e_VideoAdsLogic DbLogic = new Rs_e_VideoAdsLogic();
        List<Rs_e_VideoAds> list = DbLogic.GetPagedList(beginRow, pageSize, "", Filter, out total);
        PageDataSourceProvider result = new PageDataSourceProvider(list, pageIndex, pageSize);
        return result.PageDataSource;
    }

    public void Refresh()
    {
        PageSet1.dataBind();
    }

    protected void gw_VideoAds_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        Rs_e_VideoAdsLogic DbLogic = new Rs_e_VideoAdsLogic();
        // Only the "delete" command changes data, but the grid is rebound after any row command.
        switch (e.CommandName)
        {
            case "delete":
                int VideoAdsID = Convert.ToInt32(e.CommandArgument);
                DbLogic.Remove(VideoAdsID);
                break;
        }
        this.PageSet1.dataBind();
    }

    protected void gw_VideoAds_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
    }
    protected void gw_VideoAds_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
             try
             {
                 // Attaches the client-side setRadio handler to each data row's radio button.
                 RadioButton rb = (RadioButton)e.Row.FindControl("rb_Ads");
                 rb.Attributes.Add("onclick", "setRadio(this)");
             }
             catch (Exception)
            {
            }           

        }
    }
   /// <summary>
   /// Scans the rows in order and takes the first checked radio button, reading its VideoAdsID from
   /// the grid's data keys. If no row is checked, it returns the last stored value, which starts at
   /// 0.
   /// </summary>
   public int CheckedVideoAdsID
   {
       get
       {
           if (ViewState["CheckedVideoAdsID"] == null)
           {
               ViewState["CheckedVideoAdsID"] = 0;
           }

           foreach (GridViewRow row in gw_VideoAds.Rows)
           {
               RadioButton rb = (RadioButton)row.FindControl("rb_Ads");
               if (rb.Checked)
               {
                   ViewState["CheckedVideoAdsID"] = Convert.ToInt32(gw_VideoAds.DataKeys[row.RowIndex].Values["VideoAdsID"]);
                   break;
               }
           }

           return (int)ViewState["CheckedVideoAdsID"];
       }
   }
}
