/*
 * Reads article columns through one shared data access instance, turning a missing single column
 * into an exception so callers of GetById never see null.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish
{
    /// <summary>
    /// 文章栏目业务逻辑类
    /// </summary>
    public class Tb_e_ArticleColumnsLogic
    {
        private static readonly Tb_e_ArticleColumnsDataAccess tb_e_ArticleColumnsDal = new Tb_e_ArticleColumnsDataAccess();

        /// <summary>
        /// 根据主键获取文章栏目
        /// </summary>
        /// <exception cref="Tb_e_ArticleColumnsNotFoundException" />
        public Tb_e_ArticleColumns GetById(string columnCode)
        {
            Tb_e_ArticleColumns tb_e_ArticleColumns = tb_e_ArticleColumnsDal.GetById(columnCode);
            // A null lookup result becomes Tb_e_ArticleColumnsNotFoundException carrying the
            // requested code.
            if (tb_e_ArticleColumns == null)
            {
                throw new Tb_e_ArticleColumnsNotFoundException(columnCode);
            }
            return tb_e_ArticleColumns;
        }

        /// <summary>
        /// 获取全部文章栏目
        /// </summary>
        public List<Tb_e_ArticleColumns> GetAll()
        {
            // Returns the data access result as is; this layer adds no filtering or ordering.
            return tb_e_ArticleColumnsDal.GetAll();
        }
    }
}
