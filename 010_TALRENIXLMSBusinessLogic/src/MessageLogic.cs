using System.Collections;
using System.Data;

using TALRENIX.LMS.DataAccess.Oracle;

namespace TALRENIX.LMS.BusinessLogic
{
    /// <summary>
    /// 学生公告业务逻辑类(院校公告、学习中心公告)
    /// </summary>
    public class MessageLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly MessageDataAccess messageDal = new MessageDataAccess();

        /// <summary>
        /// 按院校获取最新的消息
        /// </summary>
        /// <param name="ht">学生所在院校、学习中心、层次、专业、批次、登录名及查询条件</param>
        /// <param name="RowNum">获取条数</param>
        /// <param name="Flag">是否已读标记</param>
        public DataTable GetMessagesByUniversity(Hashtable ht, int RowNum, int Flag)
        {
            return messageDal.GetMessagesByUniversity(ht, RowNum, Flag);
        }

        /// <summary>
        /// 按学习中心获取最新的消息
        /// </summary>
        /// <param name="ht">学生所在院校、学习中心、层次、专业、批次、登录名及查询条件</param>
        /// <param name="RowNum">获取条数</param>
        /// <param name="Flag">是否已读标记</param>
        public DataTable GetMessagesTopByLcenter(Hashtable ht, int RowNum, int Flag)
        {
            return messageDal.GetMessagesByLcenter(ht, RowNum, Flag);
        }
    }
}
