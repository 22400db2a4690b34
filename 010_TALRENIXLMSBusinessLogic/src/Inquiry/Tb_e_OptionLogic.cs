/*
 * Business layer for question options. Adding and deleting an option writes a business log entry
 * after the data access call succeeds. Deleting a list of options runs one single-ID Remove per
 * item inside a TransactionScope, so all of the deletes commit together or none do. Paged reads
 * forward to the static data access object and drop the total row count.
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
    /// 表:Tb_e_Option业务逻辑类（选项）
    /// </summary>
    public class Tb_e_OptionLogic
    {
        private static readonly Tb_e_OptionDataAccess tb_e_OptionDal = new Tb_e_OptionDataAccess();

        /// <summary>
        /// 添加选项
        /// </summary>
        public void Add(Tb_e_Option tb_e_Option)
        {
            tb_e_OptionDal.Add(tb_e_Option);
            // Runs only if the insert above did not throw, so the log never records a failed add.
            Tb_e_OptionLog.WriteLog(tb_e_Option, BaseOperationEnum.Add);
        }

        /// <summary>
        /// 删除选项
        /// </summary>
        public void Remove(int optionID)
        {
            tb_e_OptionDal.Remove(optionID);
            // Each single delete is logged with the option ID only.
            Tb_e_OptionLog.WriteLog(optionID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除选项列表，全部成功或全部回滚
        /// </summary>
        public void Remove(List<Tb_e_Option> tb_e_Options)
        {
            // If any Remove throws, Complete is never reached and disposing the scope rolls back
            // the deletes already made in this transaction.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach (Tb_e_Option tb_e_Option in tb_e_Options)
                {
                    // Only OptionID is taken from each list item.
                    Remove(tb_e_Option.OptionID);
                }
                scope.Complete();
            }
        }

        /// <summary>
        /// 取得分页选项列表
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">逻辑查询条件串</param>
        public List<Tb_e_Option> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            int totalRecords;
            // The total count comes back through an out parameter and is then discarded.
            return tb_e_OptionDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
    }
}
