/*
 * Looks up one article send object by ID through a shared static data access instance and turns a
 * missing record into an exception.
 */
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish
{
    /// <summary>
    /// 文章发送对象业务逻辑类
    /// </summary>
    public class Tb_r_SendObjectLogic
    {
        private static readonly Tb_r_SendObjectDataAccess tb_r_SendObjectDal = new Tb_r_SendObjectDataAccess();

        /// <summary>
        /// 根据主键获取文章发送对象
        /// </summary>
        /// <exception cref="Tb_r_SendObjectNotFoundException" />
        public Tb_r_SendObject GetById(int sentObjectID)
        {
            Tb_r_SendObject tb_r_SendObject = tb_r_SendObjectDal.GetById(sentObjectID);
            // Callers therefore get either a record or Tb_r_SendObjectNotFoundException with the
            // requested ID, never null.
            if (tb_r_SendObject == null)
            {
                throw new Tb_r_SendObjectNotFoundException(sentObjectID);
            }
            return tb_r_SendObject;
        }
    }
}
