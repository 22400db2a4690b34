/*
 * Edits one video ad. It creates a new ad when VideoAdsID is 0 and otherwise loads the existing ad
 * by ID. Type 1 uses the location editor, which holds content plus a link, and any other type uses
 * the fly-word editor. LoadData chooses which child editor is visible and fills it. The host must
 * set VideoAdsID and VideoAdsType before the first load, because LoadData runs automatically only
 * on a non-postback request. Saving builds an entity from the title, the remark and the active
 * editor, stores it, then keeps the returned ID so later saves update the same record.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.WebBase;

public partial class Admin_CoursewareManager_VideoAds_Controls_AdsEditer : System.Web.UI.UserControl
{
    public int VideoAdsType
    {
        get
        {
            if (ViewState["VideoAdsType"] == null)
            {
                // Without a value from the host, the type defaults to 1, the location ad.
                ViewState["VideoAdsType"] = 1;
            }
            return Convert.ToInt32(ViewState["VideoAdsType"]);
        }
        set { ViewState["VideoAdsType"] = value; }
    }

    public int VideoAdsID
    {
        get
        {
            if (ViewState["VideoAdsID"] == null)
            {
                // 0 means no existing ad, so LoadData and the save treat the ad as new.
                ViewState["VideoAdsID"] = 0;
            }
            return Convert.ToInt32(ViewState["VideoAdsID"]);
        }
        set { ViewState["VideoAdsID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadData();
        }
    }
    private void LoadData()
    {
        Rs_e_VideoAdsLogic DBLogic = new Rs_e_VideoAdsLogic();
        Rs_e_VideoAds entity = null;
        if (VideoAdsID == 0)
        {
            if (VideoAdsType == 1)
            {
                FlyWordEditer1.Visible = false;
                LocationEditer1.Visible = true;
            }
            else
            {
                LocationEditer1.Visible = false;
                FlyWordEditer1.Visible = true;
            }
        }
        else
        {
            entity = DBLogic.GetById(VideoAdsID);
            txtTitle.Text = entity.VideoAdsTile;
            txtRemark.Text = entity.Remark;
            // The stored ad's type replaces whatever the host passed, so a later save uses the
            // ad's real type.
            VideoAdsType = entity.VideoAdsType;
            if (entity.VideoAdsType == 1)
            {
                FlyWordEditer1.Visible = false;
                LocationEditer1.Location = entity.VideoAdsContent;
                LocationEditer1.AdsLink = entity.AdsLink;
                LocationEditer1.Visible = true;
            }
            else
            {
                LocationEditer1.Visible = false;
                FlyWordEditer1.FlyWord = entity.VideoAdsContent;
                FlyWordEditer1.Visible = true;
            }
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        Rs_e_VideoAdsLogic DBLogic = new Rs_e_VideoAdsLogic();
        Rs_e_VideoAds entity = new Rs_e_VideoAds();
        entity.VideoAdsTile = txtTitle.Text;
        entity.Remark = txtRemark.Text;
        entity.VideoAdsType = VideoAdsType;
        entity.Creator = WebSession.Administrator.UserID;
        entity.CreateTime = DateTime.Now;
        // Only the location editor's GetLocation can fill msg. For fly-word ads it stays empty, so
        // the check below passes.
        string msg = string.Empty;
        if (VideoAdsType == 1)
        {
            entity.VideoAdsContent = LocationEditer1.GetLocation(out msg);
            entity.AdsLink = LocationEditer1.AdsLink;
        }
        else
        {
            entity.VideoAdsContent = FlyWordEditer1.FlyWord;
        }
        // A validation message from the location editor stops the save before anything is stored.
        if (msg != string.Empty)
        {
            JsUtility.MessageBox(msg, Page);
            return;
        }
        // An ID of 0 goes to AddOrSaveVideoAds as a new ad. Any other ID refers to the record
        // being edited.
        entity.VideoAdsID = VideoAdsID;
        if (DBLogic.AddOrSaveVideoAds(entity, out msg))
        {
            // Keeping the ID returned on the entity makes the next save update this record instead
            // of adding another. LoadData then refills the form from the stored data.
            VideoAdsID = entity.VideoAdsID;
            LoadData();
            JsUtility.MessageBox("保存数据成功！", Page);
        }
        else
        {
            JsUtility.MessageBox(msg, Page);
        }
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Page.Dispose();
    }
}
