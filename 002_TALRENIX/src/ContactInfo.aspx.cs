/*
 * Shows, adds or edits one address-book contact of the signed-in user in a FormView, and files
 * that contact into contact groups. Page_Load checks who owns the ContactID in the query string
 * and, on first load only, picks the FormView mode from the Op parameter. OkButton_Click starts an
 * insert or update. The ItemInserting/ItemUpdating handlers check for duplicates and for a group
 * choice, and may cancel. The ObjectDataSource1 Inserted/Updated handlers then create any new
 * group and write the group links, and the ItemInserted/ItemUpdated handlers report success. The
 * bTrueRalse field carries a duplicate-group-name outcome from the data-source handlers to the
 * FormView handlers within one request.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Address;
using TALRENIX.LMS.BusinessLogic.Address;
using TALRENIX.LMS.WebBase;

public partial class Address_ContactInfo : System.Web.UI.Page
{
    /// <summary>
    /// These controls live inside the FormView template, so each handler looks them up again with
    /// FindControl before using them.
    /// </summary>
    TextBox tb_category;
    DataList rp_category;
    TextBox tb_birthday;
    public string sOpType = null;
    /// <summary>
    /// Starts as true on every request, because the page object is new each time. The data-source
    /// handlers set it to false when the typed group name already exists, which suppresses the
    /// success message and reload.
    /// </summary>
    public bool bTrueRalse = true;
    /// <summary>
    /// Heading text chosen by the Op switch below. It stays null on postbacks and for unknown Op
    /// values.
    /// </summary>
    public string ModeTitle = null;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Hides the ad control only for students whose school code matches. Every other user keeps
        // it.
        if (WebSession.User.UserType == TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student)
        {
            if (WebSession.StudentSchoolInfomation.UniversityCode == "10048")
            {
                AdsLargeLocation1.Visible = false;
            }
        }
        // Runs on every request, postbacks included, before any data work. A contact owned by
        // another user aborts with an exception, while an ID that finds no contact passes. A
        // non-numeric ContactID makes Convert.ToInt32 throw.
        if (!String.IsNullOrEmpty(Request.QueryString["ContactID"]))
        {
            Address_Contact contact = AddressLogic.Address_Contact_GetByContactID(Convert.ToInt32(Request.QueryString["ContactID"]));
            if (contact != null && contact.UserID != WebSession.User.UserID)
            {
                throw new Exception("您没有权限查看这个联系人！");
            }
        }
        if (!IsPostBack)
        {
            // Captured once on first load. Every later postback handler reads the user ID from
            // view state.
            ViewState["UserID"] = WebSession.User.UserID;
            if (!String.IsNullOrEmpty(Request.QueryString["Op"]))
            {
                // Lower-cased so that Op=Edit and op=EDIT both reach the "edit" case. Any other
                // value, or none, leaves the FormView's own default mode.
                sOpType = Request.QueryString["Op"].ToLower();
            }
            if (!String.IsNullOrEmpty(Request.QueryString["ContactID"]))
            {
                ViewState["ContactID"] = Convert.ToInt32(Request.QueryString["ContactID"]);
            }
            switch (sOpType)
            {
                case "select":
                    this.ContactFormView.DefaultMode = FormViewMode.ReadOnly;
                    ModeTitle = "查看联系人信息";
                    break;
                case "insert":
                    this.ContactFormView.DefaultMode = FormViewMode.Insert;
                    ModeTitle = "添加联系人";
                    // The birthday box gets a readonly attribute so the browser blocks typing in
                    // it. A null lookup is tolerated, so the mode still switches.
                    tb_birthday = (TextBox)(ContactFormView.FindControl("BirthDayTextBox"));
                    if (tb_birthday != null)
                    {
                        tb_birthday.Attributes.Add("readonly", "");
                    }
                    break;
                case "edit":
                    this.ContactFormView.DefaultMode = FormViewMode.Edit;
                    ModeTitle = "修改联系人信息";
                    tb_birthday = (TextBox)(ContactFormView.FindControl("BirthDayTextBox"));
                    if (tb_birthday != null)
                    {
                        tb_birthday.Attributes.Add("readonly", "");
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Reports whether the contact given by the query string's ContactID already belongs to the
    /// given group. Each call fetches that contact's whole group list again and scans it in order.
    /// A missing ContactID converts to 0.
    /// </summary>
    protected bool IsSelectCategory(int CategoryID)
    {
        bool result = false;
        List<Address_CateGory> ListCategory = AddressLogic.Address_Category_GetByContactID(Convert.ToInt32(Request.QueryString["ContactID"]));
        foreach (Address_CateGory ac in ListCategory)
        {
            if (ac.CateGoryID == CategoryID)
            {
                result = true;
                break;
            }
        }
        return result;
    }


    /// <summary>
    /// Creates a group named by the trimmed new-group text for the view-state user and returns the
    /// ID the logic layer reports. A blank box returns 0 without any call. Callers read a 0 for a
    /// non-blank name as "name already taken" and fall back to Find_CategoryID.
    /// </summary>
    protected int Create_Category()
    {   // 如果不存在
        int CategoryID = 0;
        tb_category = (TextBox)(ContactFormView.FindControl("CateGoryTextBox"));
        if (tb_category.Text.Trim().Length != 0)
        {
            CategoryID = AddressLogic.Address_CateGory_Create(new Address_CateGory()
                {
                    CateGoryName = tb_category.Text.Trim(),
                    CategoryTypeCode = "C10",
                    UserID = Convert.ToInt32(ViewState["UserID"]),
                    CreateTime = DateTime.Now
                });
        }
        return CategoryID;
    }

    /// <summary>
    /// Scans the user's groups for an exact, case-sensitive name match. The first match wins. A
    /// result of 0 means none, and callers then link nothing.
    /// </summary>
    private int Find_CategoryID(string name)
    {
        foreach (Address_CateGory ac in AddressLogic.Address_Category_GetByUserID(Convert.ToInt32(ViewState["UserID"])))
        {
            if (ac.CateGoryName == name)
                return ac.CateGoryID;
        }
        return 0;
    }

    /// <summary>
    /// Links the contact to each group whose checkbox is ticked, reading the group ID from that
    /// row's hidden field. Unticked rows are left alone, so no existing link is removed here.
    /// </summary>
    protected void Create_CategoryContact(int contactid)
    {
        rp_category = (DataList)(ContactFormView.FindControl("CateGoryRepeater"));

        for (int i = 0; i < rp_category.Items.Count; i++)
        {   // 生成选中的关系
            DataListItem dli = rp_category.Items[i];
            CheckBox cb = (CheckBox)(dli.FindControl("CateGoryCheck"));
            HiddenField hf = (HiddenField)(dli.FindControl("CateGoryHiddenField"));
            if (cb.Checked)
            {
                AddressLogic.Address_Category_Contact_Create(Convert.ToInt32(hf.Value), contactid);
            }
        }
    }

    /// <summary>
    /// Passing false skips the page validators. The FormView then raises ItemInserting or
    /// ItemUpdating, calls the data source, and raises the Inserted and Updated events in turn. In
    /// read-only mode the click does nothing.
    /// </summary>
    protected void OkButton_Click(object sender, EventArgs e)
    {
        if (ContactFormView.CurrentMode == FormViewMode.Insert)
        {
            this.ContactFormView.InsertItem(false);
        }
        else
            if (ContactFormView.CurrentMode == FormViewMode.Edit)
            {
                this.ContactFormView.UpdateItem(false);
            }
    }
    protected void ContactFormView_ItemInserting(object sender, FormViewInsertEventArgs e)
    {
        tb_category = (TextBox)(ContactFormView.FindControl("CateGoryTextBox"));
        rp_category = (DataList)(ContactFormView.FindControl("CateGoryRepeater"));

        // 在插入之前，检查email
        List<Address_Contact> MyContacts = AddressLogic.Address_Contact_GetListByUserID(Convert.ToInt32(ViewState["UserID"]));
        foreach (Address_Contact c in MyContacts)
        {   // 判断email重名
            if (c.Email == ((TextBox)(ContactFormView.FindControl("EmailTextBox"))).Text)
            {
                e.Cancel = true;
                BasePage.MessgeBox("email重复，已有自定义联系人使用该号码", this.Page);
                break;
            }
        }
        // Only runs when a mobile number was typed, so blank numbers never clash with each other.
        if (((TextBox)(ContactFormView.FindControl("MobilePhoneTextBox"))).Text.Length != 0)
        {   // 如果填了手机号码才判断
            foreach (Address_Contact c in MyContacts)
            {   // 判断手机号码重名
                if (c.MobilePhone == ((TextBox)(ContactFormView.FindControl("MobilePhoneTextBox"))).Text)
                {
                    e.Cancel = true;
                    BasePage.MessgeBox("手机号码重复，已有自定义联系人使用该手机号码", this.Page);
                    break;
                }
            }
        }

        // When the user has no groups yet, a new group name is required. Otherwise a ticked group
        // or a new name is enough. A new name is refused once the user owns more than 19 groups:
        // with 19 a twentieth may be created, with 20 it is refused.
        if (rp_category.Items.Count == 0)
        {
            if (tb_category.Text.Trim().Length == 0)
            {
                e.Cancel = true;
                BasePage.MessgeBox("请创建新联系组", this.Page);
            }
        }
        else
        {
            if (tb_category.Text.Trim().Length == 0)
            {
                int index = 0;
                for (int i = 0; i < rp_category.Items.Count; i++)
                {
                    DataListItem dli = rp_category.Items[i];
                    CheckBox cb = (CheckBox)(dli.FindControl("CateGoryCheck"));
                    if (cb.Checked)
                    {
                        index = 1;
                        break;
                    }
                }
                if (index == 0)
                {
                    e.Cancel = true;
                    BasePage.MessgeBox("请选择联系组或创建新组", this.Page);
                }
            }
            else // 如果想创建新组，必须有位置
            {
                if (AddressLogic.Address_Category_GetByUserID(Convert.ToInt32(ViewState["UserID"])).Count > 19)
                {
                    e.Cancel = true;
                    BasePage.MessgeBox("自定义联系组数已满，不能再添加新组", this.Page);
                }
            }
        }

        // Insert values are built by hand from the template controls. These keys become the data
        // source's insert parameters.
        e.Values["UserName"] = ((TextBox)(ContactFormView.FindControl("UserNameTextBox"))).Text;
        e.Values["RealName"] = ((TextBox)(ContactFormView.FindControl("RealNameTextBox"))).Text;
        e.Values["Email"] = ((TextBox)(ContactFormView.FindControl("EmailTextBox"))).Text;
        e.Values["QQ"] = ((TextBox)(ContactFormView.FindControl("QQTextBox"))).Text;
        e.Values["Remark"] = ((TextBox)(ContactFormView.FindControl("RemarkTextBox"))).Text;
        e.Values["Sex"] = ((RadioButtonList)(ContactFormView.FindControl("SexRB"))).SelectedValue;
        e.Values["BirthDay"] = ((TextBox)(ContactFormView.FindControl("BirthDayTextBox"))).Text;
        // An empty birthday is replaced by the text of default(DateTime), which is 1 January of
        // year 1, so the value passed on is never empty text.
        if (String.IsNullOrEmpty(e.Values["BirthDay"].ToString()))
            e.Values["BirthDay"] = new DateTime().ToString();

        e.Values["Company"] = ((TextBox)(ContactFormView.FindControl("CompanyTextBox"))).Text;
        e.Values["Address"] = ((TextBox)(ContactFormView.FindControl("AddressTextBox"))).Text;
        e.Values["PostCode"] = ((TextBox)(ContactFormView.FindControl("PostCodeTextBox"))).Text;
        e.Values["OfficePhone"] = ((TextBox)(ContactFormView.FindControl("OfficePhoneTextBox"))).Text;
        e.Values["HomePhone"] = ((TextBox)(ContactFormView.FindControl("HomePhoneTextBox"))).Text;

        e.Values["MobilePhone"] = ((TextBox)(ContactFormView.FindControl("MobilePhoneTextBox"))).Text;
        e.Values["Fax"] = ((TextBox)(ContactFormView.FindControl("FaxTextBox"))).Text;
        e.Values["BlogUrl"] = ((TextBox)(ContactFormView.FindControl("BLogTextBox"))).Text;
        e.Values["Explain"] = ((TextBox)(ContactFormView.FindControl("ExplainTextBox"))).Text;
        // CreateTime and UserID come from the server clock and view state, not from the form.
        e.Values["CreateTime"] = DateTime.Now;
        e.Values["UserID"] = Convert.ToInt32(ViewState["UserID"]);

        e.Values["Lcenter"] = ((TextBox)(ContactFormView.FindControl("LcenterTextBox"))).Text;
        e.Values["Speciality"] = ((TextBox)(ContactFormView.FindControl("SpecialityTextBox"))).Text;
        e.Values["University"] = ((TextBox)(ContactFormView.FindControl("UniversityTextBox"))).Text;
        e.Values["Batch"] = ((TextBox)(ContactFormView.FindControl("BatchTextBox"))).Text;
    }
    protected void ContactFormView_ItemUpdating(object sender, FormViewUpdateEventArgs e)
    {
        tb_category = (TextBox)(ContactFormView.FindControl("CateGoryTextBox"));
        rp_category = (DataList)(ContactFormView.FindControl("CateGoryRepeater"));

        // 在更新之前，检查email
        if (e.NewValues["Email"].ToString() != e.OldValues["Email"].ToString())
        {
            List<Address_Contact> MyContacts = AddressLogic.Address_Contact_GetListByUserID(Convert.ToInt32(ViewState["UserID"]));
            foreach (Address_Contact c in MyContacts)
            {   // 判断email重名
                if (c.Email == ((TextBox)(ContactFormView.FindControl("EmailTextBox"))).Text)
                {
                    e.Cancel = true;
                    BasePage.MessgeBox("email重复，已有自定义联系人使用该号码", this.Page);
                    break;
                }
            }
        }
        if (((TextBox)(ContactFormView.FindControl("MobilePhoneTextBox"))).Text.Length != 0
            && e.NewValues["MobilePhone"].ToString() != e.OldValues["MobilePhone"].ToString())
        {   // 如果填了手机号码才判断，且两次手机号码不一样。
            List<Address_Contact> MyContacts = AddressLogic.Address_Contact_GetListByUserID(Convert.ToInt32(ViewState["UserID"]));
            foreach (Address_Contact c in MyContacts)
            {   // 判断手机号码重名
                if (c.MobilePhone == ((TextBox)(ContactFormView.FindControl("MobilePhoneTextBox"))).Text)
                {
                    e.Cancel = true;
                    BasePage.MessgeBox("手机号码重复，已有自定义联系人使用该号码", this.Page);
                    break;
                }
            }
        }
        // 编辑的时候
        if (tb_category.Text.Trim().Length != 0)
        {   // 如果想创建新组，必须有位置
            if (AddressLogic.Address_Category_GetByUserID(Convert.ToInt32(ViewState["UserID"])).Count > 19)
            {
                e.Cancel = true;
                BasePage.MessgeBox("自定义联系组数已满，不能再添加新组", this.Page);
            }
        }
        else
        {
            int index = 0;
            for (int i = 0; i < rp_category.Items.Count; i++)
            {
                DataListItem dli = rp_category.Items[i];
                CheckBox cb = (CheckBox)(dli.FindControl("CateGoryCheck"));
                if (cb.Checked)
                {
                    index = 1;
                    break;
                }
            }
            if (index == 0)
            {
                e.Cancel = true;
                BasePage.MessgeBox(" 联系人必须属于一个联系组", this.Page);
            }
        }
    }

    protected void ObjectDataSource1_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // Group links are written only after the contact row exists, because they need its ID. A
        // failed insert skips all linking.
        if (e.Exception == null)
        {
            tb_category = (TextBox)(ContactFormView.FindControl("CateGoryTextBox"));
            rp_category = (DataList)(ContactFormView.FindControl("CateGoryRepeater"));

            // The insert method's return value is taken as the new contact's ID.
            int contactid = Convert.ToInt32(e.ReturnValue);
            if (tb_category.Text.Trim().Length != 0)
            {
                int categoryid = Create_Category();
                // A 0 from a non-blank name triggers the duplicate path. The flag is cleared so no
                // success reload happens, and the contact is linked to the existing group with
                // that name if one is found.
                if (categoryid == 0)
                {
                    bTrueRalse = false;
                    BasePage.MessgeBox("已存在相同组名的联系组", this.Page);
                    categoryid = Find_CategoryID(tb_category.Text.Trim());
                }
                if (categoryid != 0)
                    AddressLogic.Address_Category_Contact_Create(categoryid, contactid);
            }
            // Existing groups ticked by the user are linked as well, so a contact can join a new
            // group and several old ones in one save.
            for (int i = 0; i < rp_category.Items.Count; i++)
            {   // 生成选中的关系
                DataListItem dli = rp_category.Items[i];
                CheckBox cb = (CheckBox)(dli.FindControl("CateGoryCheck"));
                HiddenField hf = (HiddenField)(dli.FindControl("CateGoryHiddenField"));
                if (cb.Checked)
                {
                    AddressLogic.Address_Category_Contact_Create(Convert.ToInt32(hf.Value), contactid);
                }
            }
        }
    }

    protected void ObjectDataSource1_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        tb_category = (TextBox)(ContactFormView.FindControl("CateGoryTextBox"));
        rp_category = (DataList)(ContactFormView.FindControl("CateGoryRepeater"));
        // The contact ID is taken from the query string rather than from the data source result.
        int contactid = Convert.ToInt32(Request.QueryString["ContactID"]);
        // A typed new group name is handled the same way as on insert, including the
        // duplicate-name fallback.
        if (tb_category.Text.Trim().Length != 0)
        {
            int categoryid = Create_Category();
            if (categoryid == 0)
            {
                bTrueRalse = false;
                BasePage.MessgeBox("已存在相同组名的联系组", this.Page);
                categoryid = Find_CategoryID(tb_category.Text.Trim());
            }
            if (categoryid != 0)
                AddressLogic.Address_Category_Contact_Create(categoryid, contactid);
        }
        // 编辑的时候，要删除联系人的关系
        for (int i = 0; i < rp_category.Items.Count; i++)
        {
            DataListItem dli = rp_category.Items[i];
            CheckBox cb = (CheckBox)(dli.FindControl("CateGoryCheck"));
            HiddenField hf = (HiddenField)(dli.FindControl("CateGoryHiddenField"));
            if (cb.Checked)
            {
                AddressLogic.Address_Category_Contact_Create(Convert.ToInt32(hf.Value), contactid);
            }
            else
                // 如果存在就删除
                if (AddressLogic.Address_Category_Contact_IsExist(Convert.ToInt32(hf.Value), contactid))
                {
                    AddressLogic.Address_Category_Contact_Delete(Convert.ToInt32(hf.Value), contactid);
                }
        }
    }

    protected void ContactFormView_ItemInserted(object sender, FormViewInsertedEventArgs e)
    {
        // Success needs both no exception and no duplicate-name flag. The page then shows the
        // message and reloads the top window at addindex.aspx. A cancelled or failed save stays on
        // the page with its messages.
        if (e.Exception == null && bTrueRalse)
        {
            JsUtility.MessageBoxAndReloadTop("添加联系人成功", "addindex.aspx", this.Page);
        }
    }
    protected void ContactFormView_ItemUpdated(object sender, FormViewUpdatedEventArgs e)
    {
        if (e.Exception == null && bTrueRalse)
        {
            JsUtility.MessageBoxAndReloadTop("联系人信息修改成功", "addindex.aspx", this.Page);
        }
    }
    /// <summary>
    /// A 1900-01-01 birthday is shown as blank in every mode. Insert and edit use the text box;
    /// read-only mode uses the label.
    /// </summary>
    protected void ContactFormView_DataBound(object sender, EventArgs e)
    {
        if (ContactFormView.CurrentMode == FormViewMode.Insert)
        {
            if (((TextBox)(ContactFormView.FindControl("BirthDayTextBox"))).Text == "1900-01-01")
                ((TextBox)(ContactFormView.FindControl("BirthDayTextBox"))).Text = "";
        }
        else if (ContactFormView.CurrentMode == FormViewMode.Edit)
        {
            if (((TextBox)(ContactFormView.FindControl("BirthDayTextBox"))).Text == "1900-01-01")
                ((TextBox)(ContactFormView.FindControl("BirthDayTextBox"))).Text = "";
        }
        else
        {
            if (((Label)(ContactFormView.FindControl("BirthDayLabel"))).Text == "1900-01-01")
                ((Label)(ContactFormView.FindControl("BirthDayLabel"))).Text = "";
        }
    }

    protected void ObjectDataSourceGroupData_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // Overwrites the first select parameter with the session user, so the group list always
        // belongs to whoever is signed in, whatever the markup supplies.
        e.InputParameters[0] = WebSession.User.UserID;
    }
    protected void ObjectDataSource1_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // Same scoping for the contact data source: its first select parameter is forced to the
        // signed-in user's ID.
        e.InputParameters[0] = WebSession.User.UserID;
    }
}
