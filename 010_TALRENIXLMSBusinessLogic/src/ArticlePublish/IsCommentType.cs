namespace TALRENIX.LMS.BusinessLogic.ArticlePublish
{
    /// <summary>
    /// 文章是否可评论（Tb_e_Info.IsComment）：0-不可评论，1-可评论
    /// </summary>
    public enum IsCommentType
    {
        /// <summary>
        /// 可评论
        /// </summary>
        Commentable = 1,

        /// <summary>
        /// 可评论（同 Commentable）
        /// </summary>
        True = Commentable,

        /// <summary>
        /// 可评论，显示评价项（同 Commentable）
        /// </summary>
        IsViewComments = Commentable
    }
}
