/*
 * Finance operations for discount amounts, study cards and account queries. Each method creates a
 * new Oracle StudentPreferenceDataAccess and returns its result unchanged, so nothing is shared
 * between calls. Inputs are Hashtables whose keys are read by the data access layer and are not
 * checked here.
 */
using System.Collections;
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.StudentFinance;
using TALRENIX.LMS.BusinessEntities;

namespace TALRENIX.LMS.BusinessLogic.StudentFinance
{
    /// <summary>
    /// 优惠金额管理
    /// </summary>
    public class StudentPreferenceLogic
    {
        /// <summary>
        /// 获取优惠金额信息
        /// </summary>
        /// <param name="htSearch">金额来源</param>
        /// <returns>用户优惠金额信息列表</returns>
        public DataTable GetStudentPreferenceInfo(Hashtable htSearch)
        {
            // A new data access object is made for each call, so calls hold no connection or state
            // between them.
            StudentPreferenceDataAccess dalStud = new StudentPreferenceDataAccess();
            return dalStud.GetStudentPreferenceInfo(htSearch);
        }

        /// <summary>
        /// 进行优惠用户申请
        /// </summary>
        /// <param name="htSearch">参数集合</param>
        /// <returns>HastTable 包括各个检验类型和相应的状态值</returns>
        public Hashtable InsertPreferenceApply(Hashtable htSearch)
        {
            StudentPreferenceDataAccess dalStud = new StudentPreferenceDataAccess();
            // The Hashtable of check types and status values comes straight from the data access
            // layer and is not read here.
            return dalStud.InsertPreferenceApply(htSearch);
        }

        /// <summary>
        /// 学习卡充值
        /// </summary>
        /// <param name="ht">参数集合</param>
        /// <returns>准备或成功为true，不准备或失败为false</returns>
        public bool StudyCardRecharge(Hashtable ht)
        {
            StudentPreferenceDataAccess dalStud = new StudentPreferenceDataAccess();
            // The success flag is returned as the data access layer reports it.
            return dalStud.StudyCardRecharge(ht);
        }

        /// <summary>
        /// 学习卡回收审核
        /// </summary>
        /// <param name="SaleOrderCode">销售单编号</param>
        /// <param name="StudyCardNos">学习卡卡号（逗号分割）</param>
        /// <param name="Operator">操作人</param>
        /// <returns>1：准备成功    0：准备不成功    -1：有不符合准备条件的卡</returns> 
        public string StudyCardChecking(string SaleOrderCode,string StudyCardNos,string Operator)
        {
            StudentPreferenceDataAccess dalStud = new StudentPreferenceDataAccess();
            // Card numbers stay one string, and the status code comes back as a string, not as a
            // number.
            return dalStud.StudyCardChecking(SaleOrderCode, StudyCardNos, Operator);
        }

        /// <summary>
        /// 优惠金额业务费用退费
        /// </summary>
        /// <param name="ht">参数集合</param>
        /// <returns>准备或成功为true，不准备或失败为false</returns>
        public bool RefundmentForService(Hashtable ht)
        {
            StudentPreferenceDataAccess dalStud = new StudentPreferenceDataAccess();
            // Refund success is reported only as a bool, with no detail.
            return dalStud.RefundmentForService(ht);
        }

        /// <summary>
        /// 优惠金额业务费用退费(退费数量)
        /// </summary>
        /// <param name="ht">参数集合</param>
        /// <returns>退费结果</returns>
        public string RefundmentForServiceByQuantity(Hashtable ht)
        {
            StudentPreferenceDataAccess dalStud = new StudentPreferenceDataAccess();
            // The refund result for a quantity comes back as a string and is not interpreted here.
            return dalStud.RefundmentForServiceByQuantity(ht);
        }

        #region 我的财务账户

        /// <summary>
        /// 用户充值信息查询，按账户查询
        /// </summary>
        /// <param name="ht">查询条件（开始日期，结束日期，学员ID）</param>
        /// <returns>US_Finc_STC_User_Recharge信息</returns>
        public DataSet GetUserRechargeInfo(Hashtable ht)
        {
            StudentPreferenceDataAccess dalStud = new StudentPreferenceDataAccess();
            // The whole DataSet is returned, not only its first table.
            return dalStud.GetUserRechargeInfo(ht);
        }

        /// <summary>
        /// 用户消费信息查询，按账户查询
        /// </summary>
        /// <param name="ht">查询条件（开始日期，结束日期，学员ID）</param>
        /// <returns>US_Finc_STC_User_Consumption信息</returns>
        public DataSet GetUserConsumptionInfo(Hashtable ht)
        {
            StudentPreferenceDataAccess dalStud = new StudentPreferenceDataAccess();
            // Consumption is queried by account. The DataSet is returned whole.
            return dalStud.GetUserConsumptionInfo(ht);
        }

        /// <summary>
        /// 用户消费信息查询，按服务费用查询
        /// </summary>
        /// <param name="ht">查询条件（开始日期，结束日期，学员ID）</param>
        /// <returns>US_Finc_STC_User_Consumption信息</returns>
        public DataSet GetUserConsumptionInfoForService(Hashtable ht)
        {
            StudentPreferenceDataAccess dalStud = new StudentPreferenceDataAccess();
            // This is the same query grouped by service fee, and it is returned the same way.
            return dalStud.GetUserConsumptionInfoForService(ht);
        }

        /// <summary>
        /// 查询用户账户余额
        /// </summary>
        /// <param name="ht">查询条件（学员ID）</param>
        /// <returns>账户余额</returns>
        public string GetUserAccountBalance(Hashtable ht)
        {
            StudentPreferenceDataAccess dalStud = new StudentPreferenceDataAccess();
            // The balance stays a string, so callers must parse it before doing any arithmetic.
            return dalStud.GetUserAccountBalance(ht);
        }

        #endregion

        #region 学习卡检索

        /// <summary>
        /// 检索学习卡
        /// </summary>
        /// <param name="ht">优惠金额信息</param>
        /// <returns>优惠金额信息</returns>
        public DataTable CheckStudyCard(Hashtable ht)
        {
            StudentPreferenceDataAccess dalStud = new StudentPreferenceDataAccess();
            // The matching cards come back as one DataTable.
            return dalStud.CheckStudyCard(ht);
        }

        #endregion
    }
}
