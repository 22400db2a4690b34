/*
 * Filters terminal types by their isNeedTranCode flag through one shared, static data-access
 * object and returns the resulting DataTable unchanged.
 */
namespace TALRENIX.LMS.BusinessLogic.CourseWare
{
    using System.Data;
    using System.Transactions;

    using TALRENIX.LMS.BusinessEntities;
    using TALRENIX.LMS.DataAccess.SQLServer.CourseWare;
    using TALRENIX.LMS.BusinessLogic.Logging;
    using TALRENIX.LMS.BusinessEntities.CourseWare;
    using TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions;

    /// <summary>
    /// 表"Rs_e_TerminalType"的逻辑类
    /// </summary>
    public class Rs_e_TerminalTypeLogic
    {
        /// <summary>
        /// Rs_e_TerminalTypeDataAccess对象
        /// </summary>
        private static readonly Rs_e_TerminalTypeDataAccess rs_e_TerminalTypeDal = new Rs_e_TerminalTypeDataAccess();

        /// <summary>
        /// 根据isNeedTranCode筛选
        /// </summary>
        /// <param name="isNeedTranCode">isNeedTranCode</param>
        /// <returns>数据集</returns>
        public DataTable GetByIsNeedTranCode(int isNeedTranCode)
        {
            // The int flag is passed straight through; accepted values and the empty-result
            // behaviour are set by the data layer.
            return rs_e_TerminalTypeDal.GetByIsNeedTranCode(isNeedTranCode);
        }
    }
}
