/*
 * Sidebar user control that lists the current user's contact categories with counts and lets an
 * empty category be deleted. On first load it binds the user's categories to the repeater and
 * fills labels with the number of custom contacts and the number of classmates or students. A
 * "del" repeater command deletes a category only when it holds no contacts, then reloads the same
 * URL.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Address;
using TALRENIX.LMS.WebBase;

public partial class Address_Ascx_CategoryList : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            UserTypeEnum userType= WebSession.CurrentUserType;
            int userID=WebSession.User.UserID;
            List<TALRENIX.LMS.BusinessEntities.Address.Address_CateGory> MyCategory = AddressLogic.Address_Category_GetByUserID(userID);
            Repeater1.DataSource = MyCategory;
            Repeater1.DataBind();

            int allcount=   AddressLogic.Address_Contact_GetListByUserID(userID).Count;
            int mystudent=0;
            // Students count classmates looked up by their student code, teachers count their own
            // students by user ID, and any other user type throws NotImplementedException.
            if (userType == UserTypeEnum.Student)
            {
                mystudent =AddressLogic.Address_MySchoolmateByUserID(WebSession.StudentSchoolInfomation.StudentCode).Count;
            }
            else
                if (userType == UserTypeEnum.Teacher)
                {
                    mystudent =AddressLogic.Address_MyStudentByUserID(userID).Count;
                }
                else
                {
                    throw new NotImplementedException();
                }
            int myteacher =AddressLogic.Address_MyTeacher_GetList(userID,userType).Count;

            AllLabel.Text = "所有自定义联系人  (" + allcount.ToString() + ")";
            // The same count is labeled "my students" for teachers and "my classmates" for
            // students.
            if (userType == UserTypeEnum.Teacher)
            {
                MyStudentLabel.Text = "我的学生  (" + mystudent + ")";
            }
            else
                if (userType == UserTypeEnum.Student)
                {
                    MyStudentLabel.Text = "我的同学  (" + mystudent + ")";
                }
        }
    }

    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "del")
        {
            // 如果可以删除的话，就删除
            List<TALRENIX.LMS.BusinessEntities.Address.Address_Contact> Temp = AddressLogic.Address_Contact_GetListByCateGoryID(Convert.ToInt32(e.CommandArgument));
            // A category that still contains contacts is kept, and a message box asks the user to
            // move the contacts out of the group first.
            if (Temp.Count > 0)
            {
                BasePage.MessgeBox("请将组中的联系人移出组后再删除联系组", this.Page);
            }
            else
            {
                AddressLogic.Address_CateGory_Delete(Convert.ToInt32(e.CommandArgument));
                // Redirecting to the raw URL reloads the page as a fresh GET, so the !IsPostBack
                // branch rebinds the repeater and recounts without the deleted category.
                Response.Redirect(HttpContext.Current.Request.RawUrl);
            }
        }
    }
}
