/*
 * Passes the Hashtable of visit data straight to a shared Oracle-side notice data access object.
 * It returns whatever Hashtable comes back, with no checks or changes made here.
 */
using System.Collections;
using TALRENIX.LMS.DataAccess.Oracle.UniversityNotice;

namespace TALRENIX.LMS.BusinessLogic.UniversityNotices
{
    /// <summary>
    /// 学院公告业务逻辑类
    /// </summary>
    public class UniversityNoticeLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly UniversityNoticeDataAccess universityNoticeDal = new UniversityNoticeDataAccess();

        /// <summary>
        /// 将登陆者信息写入 Messageuservisit 表
        /// </summary>
        public Hashtable InsertMessageuservisit(Hashtable ht)
        {
            return universityNoticeDal.InsertMessageuservisit(ht);
        }
    }
}
