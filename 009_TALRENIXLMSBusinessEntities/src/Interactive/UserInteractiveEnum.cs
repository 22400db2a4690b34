namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    /// <summary>
    /// 用户互动推送信息类型（即所用互动订阅模板的编号）
    /// </summary>
    public enum UserInteractiveEnum
    {
        /// <summary>
        /// 添加好友
        /// </summary>
        [Enum("添加好友")]
        AddFriend = 1,

        /// <summary>
        /// 加入圈子
        /// </summary>
        [Enum("加入圈子")]
        JoinGroup = 2,

        /// <summary>
        /// 上传头像
        /// </summary>
        [Enum("上传头像")]
        UploadHeadImg = 3,

        /// <summary>
        /// 修改用户信息
        /// </summary>
        [Enum("修改用户信息")]
        UpdateUserInfo = 4,

        /// <summary>
        /// 购买课程
        /// </summary>
        [Enum("购买课程")]
        BuyCourse = 5,

        /// <summary>
        /// 发布作品
        /// </summary>
        [Enum("发布作品")]
        SubmitWork = 6,

        /// <summary>
        /// 推荐课程
        /// </summary>
        [Enum("推荐课程")]
        CourseRecommend = 7,
    }
}
