/*
 * Inserts user resource query results and reads them back a page at a time as a DataTable.
 * GetPagedList records the total row count in an instance field, and GetRowCount returns that
 * field. The count therefore reflects only a query already run on the same instance.
 */
using System.Transactions;

using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;
using System.Data;
namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 表:Tb_r_UserResourceQueryResult业务逻辑类
    /// </summary>
     public class Tb_r_UserResourceQueryResultLogic
    {
        #region 成员变量
        
        /// <summary>
        /// Shared by all instances; totalRecords, in contrast, belongs to each instance and starts
        /// at 0.
        /// </summary>
        private static readonly Tb_r_UserResourceQueryResultDataAccess  tb_r_UserResourceQueryResultDal = new Tb_r_UserResourceQueryResultDataAccess ();
		//记录总行数
        private int totalRecords;

        #endregion

        #region 写操作
        
        #region Add
        /// <summary>
        /// 添加Tb_r_UserResourceQueryResult
        /// </summary>
        /// <param name="tb_r_UserResourceQueryResult">Tb_r_UserResourceQueryResult</param>
        public void Add(Tb_r_UserResourceQueryResult tb_r_UserResourceQueryResult)
        {
            // Passes straight to the data layer, with no logging and no checks.
            tb_r_UserResourceQueryResultDal.Add(tb_r_UserResourceQueryResult);
        }
        #endregion

        #endregion

        #region 读操作

        #region GetPagedList

        /// <summary>
        /// 取得分页Tb_r_UserResourceQueryResult列表
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">逻辑查询条件串</param>
        /// <returns>DataTable</returns>
        public DataTable GetPagedList(int startRowIndex, int maximumRows,
            string sortExpression, string criteria)
        {
            // The data layer writes its total count directly into the instance field through the
            // out argument.
            return tb_r_UserResourceQueryResultDal.GetPagedList(startRowIndex, maximumRows,
                sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// 取得分页Tb_r_UserResourceQueryResult列表记录行数
        /// </summary>
        /// <param name="startRowIndex">开始行</param>
        /// <param name="maximumRows">结束行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">逻辑查询条件串</param>
        /// <returns>记录行数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Ignores every parameter and returns the stored count, or 0 if no page has been read
            // yet.
            return totalRecords;
        }

        #endregion

        #endregion
    }
}
