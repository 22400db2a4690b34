/*
 * Builds and stores user interaction records for events: adding a friend, joining a group,
 * uploading a head image, editing user info, buying, publishing work and recommending a course.
 * Each event method loads the acting user through UserInfoLogic and packs IDs and names into a
 * semicolon-separated Parameters string whose field order depends on the template. It then stamps
 * the current local time and adds the record through one shared UserInteractiveDataAccess. The
 * event methods write no business log; only Add, Remove and Save do. Both paged queries leave
 * their total in one per-instance field, and the GetRowCount overloads return that field.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.Interactive;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Interactive.Logging;
using TALRENIX.LMS.BusinessLogic.Interactive.Exceptions;

namespace TALRENIX.LMS.BusinessLogic.Interactive
{
    public class UserInteractiveLogic
    {
        /// <summary>
        /// Static, so every instance shares one data access object.
        /// </summary>
        private static readonly UserInteractiveDataAccess userInteractiveDal = new UserInteractiveDataAccess();
        
        /// <summary>
        /// Shared by both paged queries. Whichever of GetDetailPagedListByUserIDFriendID or
        /// GetPagedList ran last on this instance decides what either GetRowCount overload returns.
        /// </summary>
        private int totalRecords;

        /// <summary>
        /// 添加好友时添加推送信息
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="friendID">添加的好友ID</param>
        public void AddFriend(int userID, int friendID)
        {
           // A fresh UserInfoLogic is made per call, and both users are read before the record is
           // built, because their nicknames and login names go into Parameters.
           UserInfoLogic userInfoBLL = new UserInfoLogic();
           UserInfo use = userInfoBLL.GetDetailById(userID);
           UserInfo friend = userInfoBLL.GetDetailById(friendID);
            UserInteractive userInteractive = new UserInteractive();
            userInteractive.UserID = userID;
            // TemplateID stores the enum member's integer value, and the Parameters layout below
            // is specific to this template.
            userInteractive.TemplateID = (int)TALRENIX.LMS.BusinessEntities.Interactive.UserInteractiveEnum.AddFriend;
           // Six fields in fixed order; for example, user 5 "Tom" (login "tom01") adding friend 9
           // "Ann" (login "ann9") gives "5;Tom;tom01;9;Ann;ann9". Names are inserted unescaped, so
           // a semicolon inside a name shifts the fields after it.
           userInteractive.Parameters = String.Format("{0};{1};{2};{3};{4};{5}", userID, use.NickName, use.LoginName, friendID, friend.NickName, friend.LoginName);
           // DateTime.Now is the server's local time, not UTC.
           userInteractive.CreateTime = DateTime.Now;
            
             // UserID holds only the acting user, so the friend appears only inside Parameters.
             userInteractiveDal.Add(userInteractive);

            
        }

        /// <summary>
        /// 加入圈子时添加推送信息
        /// </summary>
        /// <param name="userID">加入圈子的用户ID</param>
        /// <param name="groupID">加入的圈子ID</param>
        public void JoinGroup(int userID, int groupID)
        {
            UserInfoLogic userInfoBLL = new UserInfoLogic();
            UserInfo use = userInfoBLL.GetDetailById(userID);
            GroupLogic gl = new GroupLogic();
            // The group name is looked up now and copied into the record, so a later rename does
            // not change this record.
            String groupName = gl.GetGroupName(groupID);
            UserInteractive userInteractive = new UserInteractive();
            userInteractive.UserID = userID;
            userInteractive.TemplateID = (int)TALRENIX.LMS.BusinessEntities.Interactive.UserInteractiveEnum.JoinGroup;
            // Five fields; for example, user 5 "Tom" (login "tom01") joining group 12 "Photo"
            // gives "5;Tom;tom01;12;Photo".
            userInteractive.Parameters = String.Format("{0};{1};{2};{3};{4}", userID, use.NickName, use.LoginName, groupID,groupName);
            userInteractive.CreateTime = DateTime.Now;
            

            userInteractiveDal.Add(userInteractive);

        }

        /// <summary>
        /// 上传头像时添加推送信息
        /// </summary>
        /// <param name="userID">上传头像的用户ID</param>
        public void UploadUserImage(int userID)
        {
            UserInfoLogic userInfoBLL = new UserInfoLogic();
            UserInfo use = userInfoBLL.GetDetailById(userID);
            UserInteractive userInteractive = new UserInteractive();
            userInteractive.UserID = userID;
            userInteractive.TemplateID = (int)TALRENIX.LMS.BusinessEntities.Interactive.UserInteractiveEnum.UploadHeadImg;
            // Only the ID and nickname are kept, e.g. "5;Tom".
            userInteractive.Parameters = String.Format("{0};{1}", userID, use.NickName);
            userInteractive.CreateTime = DateTime.Now;
           
            userInteractiveDal.Add(userInteractive);
           
        }

        /// <summary>
        /// 用户信息修改时添加推送信息
        /// </summary>
        /// <param name="userID">修改的用户ID</param>
        public void UpdateUserInfo(int userID)
        {
            UserInfoLogic userInfoBLL = new UserInfoLogic();
            UserInfo use = userInfoBLL.GetDetailById(userID);
            UserInteractive userInteractive = new UserInteractive();
            userInteractive.UserID = userID;
            userInteractive.TemplateID = (int)TALRENIX.LMS.BusinessEntities.Interactive.UserInteractiveEnum.UpdateUserInfo;
            // Same two-field layout as UploadUserImage; only TemplateID tells the two apart.
            userInteractive.Parameters = String.Format("{0};{1}", userID, use.NickName);
            userInteractive.CreateTime = DateTime.Now;

            userInteractiveDal.Add(userInteractive);
            
        }

        /// <summary>
        /// 购买课程时的推送信息
        /// </summary>
        /// <param name="userID">购买课程的用户ID</param>
        /// <param name="priceid">购买课程的ID</param>
        /// <param name="productname">购买课程的名称</param>
        public void BuyCourse(int userID, int priceid, string productname)
        {
            UserInfoLogic userInfoBLL = new UserInfoLogic();
            UserInfo use = userInfoBLL.GetDetailById(userID);
            UserInteractive userInteractive = new UserInteractive();
            userInteractive.UserID = userID;
            userInteractive.TemplateID = (int)TALRENIX.LMS.BusinessEntities.Interactive.UserInteractiveEnum.BuyCourse;
            // priceid and productname come from the caller rather than a lookup; for example, user
            // 5 "Tom" buying 300 "Sketching" gives "5;Tom;300;Sketching".
            userInteractive.Parameters = String.Format("{0};{1};{2};{3}", userID, use.NickName,priceid,productname);
            userInteractive.CreateTime = DateTime.Now;
           
            userInteractiveDal.Add(userInteractive);
            
        }

        /// <summary>
        /// 作品发布时的推送信息
        /// </summary>
        /// <param name="userID">发布作品的用户ID</param>
        /// <param name="workID">作品ID</param>
        /// <param name="workName">作品名称</param>
        public void PublishWork(int userID, int workID, string workName)
        {
           
            UserInfoLogic userInfoBLL = new UserInfoLogic();
            UserInfo use = userInfoBLL.GetDetailById(userID);
            UserInteractive userInteractive = new UserInteractive();
            userInteractive.UserID = userID;
            userInteractive.TemplateID = (int)TALRENIX.LMS.BusinessEntities.Interactive.UserInteractiveEnum.SubmitWork;
            // Same four-field layout as BuyCourse, with the work ID and name in place of the price
            // ID and product name.
            userInteractive.Parameters = String.Format("{0};{1};{2};{3}", userID, use.NickName,workID,workName);
            userInteractive.CreateTime = DateTime.Now;

            userInteractiveDal.Add(userInteractive);

        }

        /// <summary>
        /// 推荐课程时的信息推送
        /// </summary>
        /// <param name="userID">推荐课程用户的ID</param>
        /// <param name="priceid">推荐课程的ID</param>
        /// <param name="productname">推荐课程的名称</param>
        /// <param name="recieverIDs">接收用户ID</param>
        public void RecommendCourse(int userID, int priceid, string productname, String recieverIDs)
        {
            UserInfoLogic userInfoBLL = new UserInfoLogic();
            UserInfo use = userInfoBLL.GetDetailById(userID);
            UserInteractive userInteractive = new UserInteractive();
            userInteractive.UserID = userID;
            userInteractive.TemplateID = (int)TALRENIX.LMS.BusinessEntities.Interactive.UserInteractiveEnum.CourseRecommend;
            // The recommendation record uses the BuyCourse layout and differs only in TemplateID
            // and the optional receivers below.
            userInteractive.Parameters = String.Format("{0};{1};{2};{3}", userID, use.NickName, priceid, productname);
            userInteractive.CreateTime = DateTime.Now;

            // The receivers step reads userInteractive.ID after Add returns, so it uses whatever
            // ID Add left on the entity, and Add must come first.
            userInteractiveDal.Add(userInteractive);

            // A null or empty recieverIDs skips the receivers step and leaves the record stored
            // without receivers. Any other string is passed on unparsed.
            if (!string.IsNullOrEmpty(recieverIDs))
            {
                userInteractiveDal.SetUserInteractiveRecievers(userInteractive.ID, recieverIDs);
            }
        }

       




        #region GetDetailPagedListByUserIDFriendID

        /// <summary>
        /// 根据用户ID和朋友的ID得到详细的用户交互项分页列表
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="startRowIndex">分页起始行</param>
        /// <param name="maximumRows">分页一次读取的资源数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>详细的用户交互项分页列表</returns>
        public List<UserInteractive> GetDetailPagedListByUserIDFriendID(int userID,int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Overwrites totalRecords, so the matching GetRowCount must be called on this same
            // instance afterwards.
            return userInteractiveDal.GetDetailPagedListByUserIDFriendID(userID, startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// The parameters are unused. It returns the total stored by the most recent paged query on
        /// this instance.
        /// </summary>
        public int GetRowCount(int userID, int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            return totalRecords;
        }
        #endregion
        #region UserInteractive


        #region Add
        /// <summary>
        /// 取得新建用户交互项数据操作对象
        /// </summary>
        /// <param name="userInteractive">用户交互项实体</param>
        public void Add(UserInteractive userInteractive)
        {
            userInteractiveDal.Add(userInteractive);
            // Unlike the event methods above, this path also writes a business log entry, after
            // the data access call succeeds.
            UserInteractiveLog.WriteLog(userInteractive, BaseOperationEnum.Add);
        }

        /// <summary>
        /// Passes the receiver string straight through and writes no log entry.
        /// </summary>
        public void SetUserInteractiveRecievers(Int32 userInteractiveID, String recieveIds)
        {
            userInteractiveDal.SetUserInteractiveRecievers(userInteractiveID, recieveIds);
        }
        #endregion

        #region Remove
        /// <summary>
        /// 取得删除用户交互项数据操作对象
        /// </summary>
        /// <param name="iD">用户交互项ID</param>
        public void Remove(int iD)
        {
            userInteractiveDal.Remove(iD);
            // The log entry is written only after the data access Remove returns.
            UserInteractiveLog.WriteLog(iD, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 取得删除用户交互项数据操作对象
        /// </summary>
        /// <param name="userInteractive">用户交互项实体</param>
        public void Remove(UserInteractive userInteractive)
        {
            Remove(userInteractive.ID);
        }

        /// <summary>
        /// 取得删除用户交互项数据操作对象
        /// </summary>
        /// <param name="userInteractives">用户交互项列表</param>
        public void Remove(List<UserInteractive> userInteractives)
        {
            // Items are removed one by one. A failure stops the loop, and items removed before it
            // stay removed.
            foreach (UserInteractive userInteractive in userInteractives)
            {
                Remove(userInteractive);
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// 取得更新用户交互项数据操作对象
        /// </summary>
        /// <param name="userInteractive">用户交互项实体</param>
        public void Save(UserInteractive userInteractive)
        {
            userInteractiveDal.Save(userInteractive);
            UserInteractiveLog.WriteLog(userInteractive, BaseOperationEnum.Save);
        }
        #endregion

        #region GetById
        /// <summary>
        /// 根据用户交互项ID
        /// </summary>
        /// <param name="iD">用户交互项ID</param>
        /// <returns>用户交互项实体(用户交互项未找到)</returns>
        public UserInteractive GetById(int iD)
        {
            UserInteractive userInteractive = userInteractiveDal.GetById(iD);
            if (userInteractive == null)
            {
                // A missing ID becomes UserInteractiveNotFoundException instead of a null result.
                throw new UserInteractiveNotFoundException(iD);
            }
            return userInteractive;
        }
        #endregion

        #region GetAll
        /// <summary>
        /// 获得所有用户交互项
        /// </summary>
        /// <returns>用户交互项列表</returns>
        public List<UserInteractive> GetAll()
        {
            return userInteractiveDal.GetAll();
        }

        /// <summary>
        /// 获得所有用户交互项分页列表
        /// </summary>
        /// <param name="startRowIndex">分页起始行</param>
        /// <param name="maximumRows">分页一次读取的资源数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>用户交互项分页列表</returns>
        public List<UserInteractive> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Shares totalRecords with the other paged query, so calls to the two must not
            // interleave before their counts are read.
            return userInteractiveDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// The parameters are unused. It returns the total from the last paged query run on this
        /// instance.
        /// </summary>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            return totalRecords;
        }
        #endregion
        #endregion
    }
}
