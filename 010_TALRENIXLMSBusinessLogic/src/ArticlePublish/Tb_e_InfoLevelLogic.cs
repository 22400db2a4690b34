namespace TALRENIX.LMS.BusinessLogic.ArticlePublish
{
    /// <summary>
    /// 文章评价等级业务逻辑类。公告页面创建它，评价等级列表经 ArticleLogic.getInfoLevelByCommentItemID 读取。
    /// </summary>
    public class Tb_e_InfoLevelLogic
    {
    }
}
