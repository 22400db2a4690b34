/*
 * Business layer for matrix headers that logs every add and delete. Each write first calls the
 * shared data access object and then records a business log entry, so a failing data call leaves
 * no log entry. The list overload of Remove calls the single-ID Remove for each header inside one
 * TransactionScope. Paging forwards to the data layer and drops the total count.
 */
using System.Collections.Generic;
using System.Transactions;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;

namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 表:Tb_e_Header业务逻辑类（矩阵表头）
    /// </summary>
    public class Tb_e_HeaderLogic
    {
        private static readonly Tb_e_HeaderDataAccess tb_e_HeaderDal = new Tb_e_HeaderDataAccess();

        /// <summary>
        /// 添加矩阵表头
        /// </summary>
        public void Add(Tb_e_Header tb_e_Header)
        {
            tb_e_HeaderDal.Add(tb_e_Header);
            // The log entry is written only after the insert returns; if the insert throws,
            // nothing is logged.
            Tb_e_HeaderLog.WriteLog(tb_e_Header, BaseOperationEnum.Add);
        }

        /// <summary>
        /// 删除矩阵表头
        /// </summary>
        public void Remove(int headerID)
        {
            tb_e_HeaderDal.Remove(headerID);
            // Logged by ID alone, because the removed header's other fields are not available
            // here.
            Tb_e_HeaderLog.WriteLog(headerID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除矩阵表头列表，全部成功或全部回滚
        /// </summary>
        public void Remove(List<Tb_e_Header> tb_e_Headers)
        {
            // Data operations that enlist in this ambient transaction are rolled back unless
            // Complete is reached. An exception from any removal skips Complete, and disposing the
            // scope then aborts the transaction. An empty list completes having done nothing.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach (Tb_e_Header tb_e_Header in tb_e_Headers)
                {
                    Remove(tb_e_Header.HeaderID);
                }
                // Must remain the last step inside the using block; calling it before the loop
                // ends would commit partial work when a later removal fails.
                scope.Complete();
            }
        }

        /// <summary>
        /// 取得分页矩阵表头列表
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">逻辑查询条件串</param>
        public List<Tb_e_Header> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            int totalRecords;
            return tb_e_HeaderDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
    }
}
