namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    /// <summary>
    /// 两个用户之间的好友关系
    /// </summary>
    public enum FriendshipEnum
    {
        /// <summary>
        /// 不是好友
        /// </summary>
        None = 0,
        /// <summary>
        /// 本人
        /// </summary>
        Self = 1,
        /// <summary>
        /// 好友
        /// </summary>
        Friend = 2
    }
}
