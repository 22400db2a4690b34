using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish
{
    /// <summary>
    /// 文章评价等级业务逻辑类
    /// </summary>
    public class Tb_e_InfoLevelLogic
    {
        private static readonly Tb_e_InfoLevelDataAccess tb_e_InfoLevelDal = new Tb_e_InfoLevelDataAccess();

        /// <summary>
        /// 根据主键获取文章评价等级
        /// </summary>
        /// <exception cref="Tb_e_InfoLevelNotFoundException" />
        public Tb_e_InfoLevel GetById(string levelCode)
        {
            Tb_e_InfoLevel tb_e_InfoLevel = tb_e_InfoLevelDal.GetById(levelCode);
            if (tb_e_InfoLevel == null)
            {
                throw new Tb_e_InfoLevelNotFoundException(levelCode);
            }
            return tb_e_InfoLevel;
        }
    }
}
