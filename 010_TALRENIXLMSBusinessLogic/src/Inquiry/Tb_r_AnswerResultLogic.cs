/*
 * Stores an answer result through a shared data access object and then writes a business log entry
 * for the add. If the insert fails, no log entry is written.
 */
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 表:Tb_r_AnswerResult业务逻辑类
    /// </summary>
    public class Tb_r_AnswerResultLogic
    {
        #region 成员变量

        private static readonly Tb_r_AnswerResultDataAccess tb_r_AnswerResultDal = new Tb_r_AnswerResultDataAccess();

        #endregion

        #region Add
        /// <summary>
        /// 添加Tb_r_AnswerResult
        /// </summary>
        /// <param name="tb_r_AnswerResult">Tb_r_AnswerResult</param>
        public void Add(Tb_r_AnswerResult tb_r_AnswerResult)
        {
            tb_r_AnswerResultDal.Add(tb_r_AnswerResult);
            // Logged only after the insert has returned without an exception.
            Tb_r_AnswerResultLog.WriteLog(tb_r_AnswerResult, BaseOperationEnum.Add);
        }
        #endregion
    }
}
