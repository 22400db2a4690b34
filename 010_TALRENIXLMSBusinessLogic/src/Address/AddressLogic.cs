/*
 * Gives the address book a static entry point over one shared AddressDataAccess instance. It
 * covers custom contacts, contact groups, the links between them, fixed contacts derived from
 * school relationships, and sending messages to chosen contacts. Apart from one enum cast, nearly
 * every method forwards its arguments unchanged and returns whatever the data access layer
 * returns. The one added rule is in Address_CateGory_Create, which reads the user's existing
 * groups first and refuses a duplicate name by returning 0 instead of inserting.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Address;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.DataAccess.SQLServer.Address;

namespace TALRENIX.LMS.BusinessLogic.Address
{
    /// <summary>
    /// 通讯录业务逻辑类：自定义联系人、联系组，以及同学、学生和老师等固定联系人
    /// </summary>
    public static class AddressLogic
    {
        /// <summary>
        /// Created once when the class is first used and reused by every method; no per-call state
        /// is kept here.
        /// </summary>
        private static readonly AddressDataAccess addressDal = new AddressDataAccess();

        #region 联系人

        /// <summary>
        /// 添加联系人，返回新联系人编号
        /// </summary>
        public static int Address_Contact_Create(Address_Contact contact)
        {
            return addressDal.Address_Contact_Create(contact);
        }

        /// <summary>
        /// 修改联系人
        /// </summary>
        public static void Address_Contact_Update(Address_Contact contact)
        {
            addressDal.Address_Contact_Update(contact);
        }

        /// <summary>
        /// 删除联系人
        /// </summary>
        public static void Address_Contact_Remove(int contactID)
        {
            addressDal.Address_Contact_Remove(contactID);
        }

        /// <summary>
        /// 根据编号获取联系人，没有时返回null
        /// </summary>
        public static Address_Contact Address_Contact_GetByContactID(int contactID)
        {
            return addressDal.Address_Contact_GetByContactID(contactID);
        }

        /// <summary>
        /// 用户的全部自定义联系人
        /// </summary>
        public static List<Address_Contact> Address_Contact_GetListByUserID(int userID)
        {
            return addressDal.Address_Contact_GetListByUserID(userID);
        }

        /// <summary>
        /// 联系组中的联系人
        /// </summary>
        public static List<Address_Contact> Address_Contact_GetListByCateGoryID(int cateGoryID)
        {
            return addressDal.Address_Contact_GetListByCateGoryID(cateGoryID);
        }

        /// <summary>
        /// 按查询项和查询值查找用户的自定义联系人
        /// </summary>
        public static List<Address_Contact> Address_Contact_GetListByQuery(string queryType, string queryValue, int userID)
        {
            return addressDal.Address_Contact_GetListByQuery(queryType, queryValue, userID);
        }

        /// <summary>
        /// 学生的同学
        /// </summary>
        public static List<Address_Contact> Address_MySchoolmateByUserID(string studentCode)
        {
            // Takes a student code string rather than a numeric ID despite the method name, and
            // passes it through unchanged.
            return addressDal.Address_MySchoolmateByUserID(studentCode);
        }

        /// <summary>
        /// 教师的学生
        /// </summary>
        public static List<Address_Contact> Address_MyStudentByUserID(int userID)
        {
            return addressDal.Address_MyStudentByUserID(userID);
        }

        /// <summary>
        /// 用户的老师
        /// </summary>
        public static List<Address_Contact> Address_MyTeacher_GetList(int userID, UserTypeEnum userType)
        {
            // The enum is passed as its number, so Teacher sends 1 and Elh sends 5; the alias
            // StudentKey sends 2, the same as Student.
            return addressDal.Address_MyTeacher_GetList(userID, (int)userType);
        }

        #endregion

        #region 联系组

        /// <summary>
        /// 添加联系组，返回新联系组编号；用户已有同名联系组时不添加，返回0
        /// </summary>
        public static int Address_CateGory_Create(Address_CateGory cateGory)
        {
            // Duplicate check before insert: for one user, the new group's name is compared with
            // each existing group's name.
            foreach (Address_CateGory existing in addressDal.Address_Category_GetByUserID(cateGory.UserID))
            {
                // The == comparison is exact and case-sensitive, so 'Friends' and 'friends' both
                // pass, and surrounding spaces make names differ; two null names count as equal.
                if (existing.CateGoryName == cateGory.CateGoryName)
                {
                    // 0 signals that nothing was inserted, so callers must treat a 0 result as
                    // rejection rather than as a new group number.
                    return 0;
                }
            }
            return addressDal.Address_CateGory_Create(cateGory);
        }

        /// <summary>
        /// 修改联系组
        /// </summary>
        public static void Address_CateGory_Update(Address_CateGory cateGory)
        {
            // No duplicate-name check runs here, so the rule enforced in Address_CateGory_Create
            // is not applied when a group is updated.
            addressDal.Address_CateGory_Update(cateGory);
        }

        /// <summary>
        /// 删除联系组
        /// </summary>
        public static void Address_CateGory_Delete(int cateGoryID)
        {
            addressDal.Address_CateGory_Delete(cateGoryID);
        }

        /// <summary>
        /// 根据编号获取联系组，没有时返回null
        /// </summary>
        public static Address_CateGory Address_CateGory_GetByCateGoryID(int cateGoryID)
        {
            return addressDal.Address_CateGory_GetByCateGoryID(cateGoryID);
        }

        /// <summary>
        /// 用户的联系组
        /// </summary>
        public static List<Address_CateGory> Address_Category_GetByUserID(int userID)
        {
            return addressDal.Address_Category_GetByUserID(userID);
        }

        /// <summary>
        /// 联系人所属的联系组
        /// </summary>
        public static List<Address_CateGory> Address_Category_GetByContactID(int contactID)
        {
            return addressDal.Address_Category_GetByContactID(contactID);
        }

        #endregion

        #region 联系组与联系人关系

        /// <summary>
        /// 把联系人加入联系组
        /// </summary>
        public static void Address_Category_Contact_Create(int cateGoryID, int contactID)
        {
            addressDal.Address_Category_Contact_Create(cateGoryID, contactID);
        }

        /// <summary>
        /// 把联系人移出联系组
        /// </summary>
        public static void Address_Category_Contact_Delete(int cateGoryID, int contactID)
        {
            addressDal.Address_Category_Contact_Delete(cateGoryID, contactID);
        }

        /// <summary>
        /// 把联系人从一个联系组移到另一个联系组
        /// </summary>
        public static void Address_Category_Contact_Update(int newCateGoryID, int oldCateGoryID, int contactID)
        {
            // Argument order is new group, then old group; swapping them moves the contact in the
            // opposite direction.
            addressDal.Address_Category_Contact_Update(newCateGoryID, oldCateGoryID, contactID);
        }

        /// <summary>
        /// 联系人是否在联系组中
        /// </summary>
        public static bool Address_Category_Contact_IsExist(int cateGoryID, int contactID)
        {
            return addressDal.Address_Category_Contact_IsExist(cateGoryID, contactID);
        }

        #endregion

        /// <summary>
        /// 给选中的联系人发站内信（1）、手机短信（2）或邮件（3）
        /// </summary>
        public static void Address_AddMessages(int userType, int messageType, string users, string title, string content, int sendBox, string loginName)
        {
            // All seven arguments go to data access unchanged; nothing here checks messageType
            // against the three listed codes or splits the users string.
            addressDal.Address_AddMessages(userType, messageType, users, title, content, sendBox, loginName);
        }
    }
}
