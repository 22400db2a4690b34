using System.Collections;
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle;

namespace TALRENIX.LMS.BusinessLogic.StudentInfo
{
    /// <summary>
    /// 提示信息的编号，即 BaseLogic.TipMessage 的下标
    /// </summary>
    public enum TipEnum
    {
        /// <summary>
        /// 学员不在学
        /// </summary>
        NotStudy = 0
    }

    /// <summary>
    /// 学生中心各功能共用的业务逻辑类：在学判断、开通状态和提示信息
    /// </summary>
    public class BaseLogic
    {
        /// <summary>
        /// 提示信息，按 TipEnum 取用
        /// </summary>
        public static readonly string[] TipMessage = new string[]
        {
            "您当前不是在学状态，不能使用此功能。"
        };

        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly BaseDataAccess baseDal = new BaseDataAccess();

        /// <summary>
        /// 判断学员是否在学
        /// </summary>
        /// <param name="strStudentCode">学号</param>
        public bool IsStudy(string strStudentCode)
        {
            return baseDal.IsStudy(strStudentCode);
        }

        /// <summary>
        /// 获取学生是否开放（各项功能的开通状态）
        /// </summary>
        public DataTable GetIsStudentOpen(Hashtable ht)
        {
            return baseDal.GetIsStudentOpen(ht);
        }
    }
}
