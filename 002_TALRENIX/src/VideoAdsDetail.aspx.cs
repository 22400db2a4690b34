/*
 * On first load it reads VideoAdsID and VideoAdsType from the query string and passes them to
 * AdsEditer1, which then creates or edits the ad. With neither parameter, the values 0 and 1 make
 * the editor start a new location ad.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_CoursewareManager_VideoAds_VideoAdsDetail : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        int VideoAdsID = 0;
        int VideoAdsType = 1;
        if (!IsPostBack)
        {
            if (Request.QueryString["VideoAdsID"]!=null)
            {
                try
                {
                    VideoAdsID = Convert.ToInt32(Request.QueryString["VideoAdsID"]);
                }
                catch
                {
                    throw new Exception("请选择视频课件广告！");
                }
            }
            // The type is read only for a new ad, because an existing ad's type comes from its
            // stored record.
            if (VideoAdsID == 0 && Request.QueryString["VideoAdsType"] != null)
            {
                try
                {
                    VideoAdsType = Convert.ToInt32(Request.QueryString["VideoAdsType"]);
                }
                catch
                {
                    throw new Exception("请选择视频课件广告类型！");
                }
                // Only the types 1 and 2 are accepted.
                if (VideoAdsType != 1 && VideoAdsType != 2)
                {
                    throw new Exception("请选择视频课件广告类型！");
                }
            }
            // The page's Load runs before the child control's Load, so these values are set before
            // AdsEditer1 runs LoadData.
            AdsEditer1.VideoAdsID = VideoAdsID;
            AdsEditer1.VideoAdsType = VideoAdsType;
            lbltitle.Text = "视频课件广告";
        }
    }
}
