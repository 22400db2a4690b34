/*
 * Adds or edits a custom contact group for the signed-in user through a FormView backed by an
 * ObjectDataSource, then syncs group membership from two comma-separated hidden fields. Page_Load
 * checks that a requested group belongs to the current user, stores its ID and the user ID in
 * ViewState, and sets insert or edit mode from the Op query value. OkButton triggers InsertItem or
 * UpdateItem. The FormView Inserting and Updating handlers fill in or check values, the
 * ObjectDataSource Inserted and Updated handlers write membership rows, and the FormView Inserted
 * and Updated handlers reload the top page. bTrueRalse carries the duplicate-name result from the
 * data-source event to the FormView event in the same request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using System.Data.OleDb;
using TALRENIX.LMS.BusinessEntities.Address;
using TALRENIX.LMS.BusinessLogic.Address;
using TALRENIX.LMS.BusinessEntities.User;


public partial class Address_CategoryInfo : System.Web.UI.Page
{
    /// <summary>
    /// Lower-cased Op value; anything other than "insert" or "edit" leaves the FormView in its
    /// markup default mode.
    /// </summary>
    public string sOpType = null;
    /// <summary>
    /// Cleared when the insert returns 0, which stops the success reload in
    /// CateGoryFormView_ItemInserted and CateGoryFormView_ItemUpdated.
    /// </summary>
    public bool bTrueRalse = true;
    /// <summary>
    /// Public so the markup can show it; it stays null in select mode.
    /// </summary>
    public string ModeTitle = null;
    protected void Page_Load(object sender, EventArgs e)
    {
        // The user ID is written to ViewState on every request, so the insert and update handlers
        // read the current session user.
        ViewState["UserID"] = WebSession.User.UserID;
        if (!string.IsNullOrEmpty(Request.QueryString["CateGoryID"]))
        {
            Address_CateGory cateGory = AddressLogic.Address_CateGory_GetByCateGoryID(Convert.ToInt32(Request.QueryString["CateGoryID"]));
            if (cateGory != null && cateGory.UserID != WebSession.User.UserID)
            {
                throw new Exception("您没有权限查看这个联系组！");
            }
            ViewState["CateGoryID"] = Request.QueryString["CateGoryID"];
        }

        #region 视图选择
        if (!string.IsNullOrEmpty(Request.QueryString["Op"]))
        {
            sOpType = Request.QueryString["Op"].ToLower();
        }
        else
        {
            sOpType = TALRENIX.LMS.BusinessEntities.PublicEnum.EnumOperate.Select.ToString().ToLower();
        }

        switch (sOpType)
        {
            case "insert":
                CateGoryFormView.DefaultMode = FormViewMode.Insert;
                ModeTitle = "添加联系组";
                break;
            case "edit":
                CateGoryFormView.DefaultMode = FormViewMode.Edit;
                ModeTitle = "修改联系组";
                break;
            default:
                break;
        }
        #endregion

        // 学生环境下，指定院校不需要展示
        if (WebSession.User.UserType == TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student && WebSession.StudentSchoolInfomation.UniversityCode == "10048")
        {
            AdsLargeLocation1.Visible = false;
        }
    }

    /// <summary>
    /// Counts the user's existing groups; with 20 or more the insert is cancelled and a message is
    /// shown.
    /// </summary>
    protected void CateGoryFormView_ItemInserting(object sender, FormViewInsertEventArgs e)
    {
        //用户创建组数不能大于20
        if (AddressLogic.Address_Category_GetByUserID(Convert.ToInt32(ViewState["UserID"])).Count >= 20)
        {
            e.Cancel = true;
            BasePage.MessgeBox("您的自定义联系组数已满，不允许添加新组", this.Page);
        }

        e.Values["CateGoryName"] = ((TextBox)CateGoryFormView.FindControl("CateGoryNameTextBox")).Text;
        e.Values["UserID"] = Convert.ToInt32(ViewState["UserID"]);
        e.Values["CreateTime"] = DateTime.Now;
        e.Values["CategoryTypeCode"] = "C10"; //自定义组
    }

    /// <summary>
    /// AllListHiddenField lists the contacts being taken out of the group, ending with a comma, so
    /// the last empty split element is skipped: "4,9," checks 4 and 9. A contact in this group and
    /// in no more than one group cancels the update.
    /// </summary>
    protected void CateGoryFormView_ItemUpdating(object sender, FormViewUpdateEventArgs e)
    {
        int cat_id = Convert.ToInt32(ViewState["CateGoryID"]);
        //用户删除联系人时不能使该联系人没有任何一个组。
        HiddenField hField = (HiddenField)CateGoryFormView.FindControl("AllListHiddenField");
        string[] ls_userid = hField.Value.Split(',');
        if (ls_userid.Length - 1 > 0)
        {
            for (int i = 0; i < ls_userid.Length - 1; i++)
            {
                if (AddressLogic.Address_Category_Contact_IsExist(cat_id, Convert.ToInt32(ls_userid[i])) && AddressLogic.Address_Category_GetByContactID(Convert.ToInt32(ls_userid[i])).Count <= 1)
                {
                    e.Cancel = true;
                    BasePage.MessgeBox("联系人" + AddressLogic.Address_Contact_GetByContactID(Convert.ToInt32(ls_userid[i])).UserName + "只属于一个组，不能被删除。请将该联系人移动到其他组再进行删除", this.Page);
                }
            }
        }
        // The key comes from ViewState, which Page_Load fills from the query string after the
        // owner check.
        e.Keys["CateGoryID"] = Convert.ToInt32(ViewState["CateGoryID"]);
    }


    /// <summary>
    /// 要加入组的联系人不是当前用户的联系人时拒绝
    /// </summary>
    private void CheckOwnContact(string contactID)
    {
        Address_Contact contact = AddressLogic.Address_Contact_GetByContactID(Convert.ToInt32(contactID));
        if (contact != null && contact.UserID != WebSession.User.UserID)
        {
            throw new Exception("您没有权限操作这个联系人！");
        }
    }

    /// <summary>
    /// ReturnValue is the new group's ID, and 0 means a group with that name already exists;
    /// otherwise each ID in ExistListHiddenField (comma-ended like AllList) is checked for
    /// ownership and linked to the group if not already there.
    /// </summary>
    protected void ObjectDataSource1_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        int catId = Convert.ToInt32(e.ReturnValue);
        if (catId == 0)
        {
            bTrueRalse = false;
            BasePage.MessgeBox("已存在相同组名的联系组", this.Page);
        }
        else
        {
            int cat_id = catId;
            HiddenField hExistField = (HiddenField)CateGoryFormView.FindControl("ExistListHiddenField");
            string[] ls_existuserid = hExistField.Value.Split(',');
            if (ls_existuserid.Length - 1 > 0)
            {
                for (int i = 0; i < ls_existuserid.Length - 1; i++)
                {
                    CheckOwnContact(ls_existuserid[i]);
                    if (!AddressLogic.Address_Category_Contact_IsExist(cat_id, Convert.ToInt32(ls_existuserid[i])))
                    {
                        AddressLogic.Address_Category_Contact_Create(cat_id, Convert.ToInt32(ls_existuserid[i]));
                    }
                }
            }
        }
    }
    /// <summary>
    /// First deletes the link for every ID in AllListHiddenField, then links every ID in
    /// ExistListHiddenField, so an ID in both lists ends up in the group; ownership is checked only
    /// for added contacts.
    /// </summary>
    protected void ObjectDataSource1_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        int cat_id = Convert.ToInt32(ViewState["CateGoryID"]);
        HiddenField hAllField = (HiddenField)CateGoryFormView.FindControl("AllListHiddenField");
        HiddenField hExistField = (HiddenField)CateGoryFormView.FindControl("ExistListHiddenField");
        string[] ls_allfuserid = hAllField.Value.Split(',');
        string[] ls_existuserid = hExistField.Value.Split(',');
        if (ls_allfuserid.Length - 1 > 0)
        {
            for (int i = 0; i < ls_allfuserid.Length - 1; i++)
            {
                if (AddressLogic.Address_Category_Contact_IsExist(cat_id, Convert.ToInt32(ls_allfuserid[i])))
                {
                    AddressLogic.Address_Category_Contact_Delete(cat_id, Convert.ToInt32(ls_allfuserid[i]));
                }
            }
        }
        if (ls_existuserid.Length - 1 > 0)
        {
            for (int i = 0; i < ls_existuserid.Length - 1; i++)
            {
                CheckOwnContact(ls_existuserid[i]);
                if (!AddressLogic.Address_Category_Contact_IsExist(cat_id, Convert.ToInt32(ls_existuserid[i])))
                {
                    AddressLogic.Address_Category_Contact_Create(cat_id, Convert.ToInt32(ls_existuserid[i]));
                }
            }
        }
    }

    /// <summary>
    /// Passing false runs the insert or update without page validation; any mode other than Insert
    /// or Edit does nothing.
    /// </summary>
    protected void OkButton_Click(object sender, EventArgs e)
    {
        if (CateGoryFormView.CurrentMode == FormViewMode.Insert)
        {
            CateGoryFormView.InsertItem(false);
        }
        else if (CateGoryFormView.CurrentMode == FormViewMode.Edit)
        {
            CateGoryFormView.UpdateItem(false);
        }
    }
    protected void CateGoryFormView_ItemUpdated(object sender, FormViewUpdatedEventArgs e)
    {
        // A reload happens only when the data source raised no exception and the duplicate-name
        // flag was not cleared.
        if (e.Exception == null && bTrueRalse)
        {
            JsUtility.MessageBoxAndReloadTop("修改联系组成功", "addindex.aspx", this.Page);
        }
    }
    protected void CateGoryFormView_ItemInserted(object sender, FormViewInsertedEventArgs e)
    {
        if (e.Exception == null && bTrueRalse)
        {
            JsUtility.MessageBoxAndReloadTop("添加联系组成功", "addindex.aspx", this.Page);
        }
    }
}
