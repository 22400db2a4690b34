namespace TALRENIX.LMS.BusinessLogic.ArticlePublish
{
    /// <summary>
    /// 文章发布状态（Tb_e_Info.IsOpen）：0-新建，1-发布，2-关闭
    /// </summary>
    public enum IsOpenType
    {
        /// <summary>
        /// 发布
        /// </summary>
        Launch = 1,

        /// <summary>
        /// 关闭
        /// </summary>
        Close = 2
    }
}
