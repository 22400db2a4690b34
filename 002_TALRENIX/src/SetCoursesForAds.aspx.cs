/*
 * Links one video ad to courses and terminal play points. On first load it reads VideoAdsID from
 * the query string, rejects values that are non-numeric, 0 or unknown, and loads the ad. Depending
 * on the ad's type it shows the URL play point control or the fly-word position control and
 * previews the content. Search copies the criteria from CourseSearchCond1 into CourseList1 and
 * refreshes the list. Save collects the chosen course IDs and play point records and passes them
 * with the administrator's ID to SaveVideoAdsCoursesSet.
 */
using System;
using System.Collections.Generic;
using System.Web;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessEntities.CourseWare;

public partial class Admin_CoursewareManager_VideoAds_SetCoursesForAds : System.Web.UI.Page
{
    protected int VideoAdsID
    {
        get
        {
            if (ViewState["VideoAdsID"] == null)
            {
                ViewState["VideoAdsID"] = 0;
            }
            return Convert.ToInt32(ViewState["VideoAdsID"]);
        }
        set { ViewState["VideoAdsID"] = value; }
    }

    protected int VideoAdsType
    {
        get
        {
            if (ViewState["VideoAdsType"] == null)
            {
                ViewState["VideoAdsType"] = 1;
            }
            return Convert.ToInt32(ViewState["VideoAdsType"]);
        }
        set { ViewState["VideoAdsType"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Without the parameter nothing is loaded, and VideoAdsID stays 0.
            if (Request.QueryString["VideoAdsID"] != null)
            {
                try
                {
                    // A non-numeric ID is turned into the exception below carrying the user-facing
                    // message.
                    VideoAdsID = Convert.ToInt32(Request.QueryString["VideoAdsID"]);
                }
                catch
                {
                    throw new Exception("请选择视频课件广告！");
                }
                if (VideoAdsID == 0)
                {
                    throw new Exception("请选择视频课件广告！");
                }
                Rs_e_VideoAdsLogic DbLogic = new Rs_e_VideoAdsLogic();
                Rs_e_VideoAds entity = DbLogic.GetById(VideoAdsID);

                if (entity == null)
                {
                    throw new Exception("当前视频课件广告无效！");
                }
                VideoAdsType = entity.VideoAdsType;
                lblTitle.Text = entity.VideoAdsTile;
                if (VideoAdsType == 1)
                {
                    FlyWordPosition1.Visible = false;
                    URLPlayPoint1.Visible = true;
                    // Type 1 content is rendered as a link opened in a new window, encoded for use
                    // inside the href attribute.
                    LiteralContent.Text = "<A href='" + HttpUtility.HtmlAttributeEncode(entity.VideoAdsContent) + "' target='_blank'>查看</a>";
                }
                else
                {
                    URLPlayPoint1.Visible = false;
                    FlyWordPosition1.Visible = true;
                    // Other types show the content as HTML-encoded text.
                    LiteralContent.Text = HttpUtility.HtmlEncode(entity.VideoAdsContent);
                }
            }
        }
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Both criteria must be set before Refresh, because Refresh queries with the current
        // values.
        CourseList1.UniversityCode = CourseSearchCond1.GetCheckedUniversity();
        CourseList1.CourseName = CourseSearchCond1.GetCourseName();
        CourseList1.Refresh();
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        Rs_r_CourseWareAdLogic DBLogic = new Rs_r_CourseWareAdLogic();
        // Gives the checked course IDs comma-separated with the leading comma removed, for example
        // "3,7".
        string courseChecked = CourseList1.GetCourseChooseListString();
        List<Rs_r_CourseWareAd> entities = new List<Rs_r_CourseWareAd>();

        // Courses are checked before play points, so an empty course selection reports that first.
        if (string.IsNullOrEmpty(courseChecked))
        {
            JsUtility.MessageBox("请选择课程！", Page);
            return;
        }
        // The type comes from the loaded ad and is kept in view state, so it matches whichever
        // play point control is visible.
        if (VideoAdsType == 1)
        {
            entities = URLPlayPoint1.GetTerminalPlayPointSet();
        }
        else
        {
            entities = FlyWordPosition1.GetTerminalPlayPointSet();
        }

        // Nothing is saved unless at least one terminal play point was chosen.
        if (entities.Count > 0)
        {
            DBLogic.SaveVideoAdsCoursesSet(VideoAdsID, courseChecked, entities, WebSession.Administrator.UserID);
            JsUtility.MessageBox("成功关联课程！", Page);
        }
        else
        {
            JsUtility.MessageBox("请选择终端播放位置！", Page);
        }
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        JsUtility.CloseWindow(Page);
    }
}
