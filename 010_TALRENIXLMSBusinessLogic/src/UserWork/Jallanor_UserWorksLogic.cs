/*
 * Adds, removes, saves and reads student works records through one static
 * Jallanor_UserWorksDataAccess shared by all instances, writing a business log entry after each
 * add, remove and save. Every removal overload funnels into Remove(int), so each deleted record is
 * logged once by ID. GetById turns a missing record into Jallanor_UserWorksNotFoundException,
 * while GetAll and GetPagedList return what the data layer gives.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.UserWork;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.UserWork.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.UserWork;

namespace TALRENIX.LMS.BusinessLogic.UserWork
{
    /// <summary>
    /// 学生作品信息父表的逻辑层
    /// </summary>
    public class Jallanor_UserWorksLogic
    {
        /// <summary>
        /// 数据访问层
        /// </summary>
        private static readonly Jallanor_UserWorksDataAccess jallanor_UserWorksDal = new Jallanor_UserWorksDataAccess();

        /// <summary>
        /// 添加学生作品信息父表信息
        /// </summary>
        /// <param name="jallanor_UserWorks">Jallanor_UserWorks对象</param>
        public void Add(Jallanor_UserWorks jallanor_UserWorks)
        {
            jallanor_UserWorksDal.Add(jallanor_UserWorks);
            // Logging follows the insert, so if the data layer throws, no entry is written.
            Logging.Jallanor_UserWorksLog.WriteLog(jallanor_UserWorks, BaseOperationEnum.Add);
        }

        /// <summary>
        /// 删除学生作品信息父表对象
        /// </summary>
        /// <param name="worksID">作品填报编号</param>
        public void Remove(int worksID)
        {
            jallanor_UserWorksDal.Remove(worksID);
            // The removal is logged by ID only, after the delete returns.
            Logging.Jallanor_UserWorksLog.WriteLog(worksID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除学生作品信息父表对象
        /// </summary>
        /// <param name="jallanor_UserWorks">Jallanor_UserWorks对象</param>
        public void Remove(Jallanor_UserWorks jallanor_UserWorks)
        {
            // A null object throws here before any delete.
            Remove(jallanor_UserWorks.WorksID);
        }

        /// <summary>
        /// 删除学生作品信息父表对象
        /// </summary>
        /// <param name="jallanor_UserWorkss">Jallanor_UserWorks集合</param>
        public void Remove(List<Jallanor_UserWorks> jallanor_UserWorkss)
        {
            // Records are removed one by one, each with its own log entry; if one throws, earlier
            // deletions stay done and later items are not tried, and a null list throws.
            foreach (Jallanor_UserWorks jallanor_UserWorks in jallanor_UserWorkss)
            {
                Remove(jallanor_UserWorks);
            }
        }

        /// <summary>
        /// 保存学生作品信息父表对象
        /// </summary>
        /// <param name="jallanor_UserWorks">Jallanor_UserWorks对象</param>
        public void Save(Jallanor_UserWorks jallanor_UserWorks)
        {
            jallanor_UserWorksDal.Save(jallanor_UserWorks);
            // Save is logged the same way as Add, only after the data layer returns.
            Logging.Jallanor_UserWorksLog.WriteLog(jallanor_UserWorks, BaseOperationEnum.Save);
        }

        /// <summary>
        /// 根据编号获取学生作品信息父表对象
        /// </summary>
        /// <param name="worksID">编号</param>
        /// <returns>学生作品信息父表对象</returns>
        public Jallanor_UserWorks GetById(int worksID)
        {
            Jallanor_UserWorks jallanor_UserWorks = jallanor_UserWorksDal.GetById(worksID);
            if (jallanor_UserWorks == null)
            {
                // A null from the data layer becomes a not-found exception carrying the requested
                // ID, so this method never returns null.
                throw new Jallanor_UserWorksNotFoundException(worksID);
            }

            return jallanor_UserWorks;
        }

        /// <summary>
        /// 获取学生作品信息父表集合
        /// </summary>
        /// <returns>学生作品信息父表集合</returns>
        public List<Jallanor_UserWorks> GetAll()
        {
            return jallanor_UserWorksDal.GetAll();
        }

        private int totalRecords;
        /// <summary>
        /// 分页显示数据
        /// </summary>
        /// <param name="startRowIndex">开始位置</param>
        /// <param name="maximumRows">获取数量</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria"></param>
        /// <param name="totalRecords">总行数</param>
        /// <returns>返回列表</returns>
        public System.Data.DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // The out parameter, not the class field of the same name, receives the total row
            // count from the data layer; startRowIndex, maximumRows, sortExpression and criteria
            // are forwarded unchanged.
            return jallanor_UserWorksDal.GetPagedList(startRowIndex,
                maximumRows, sortExpression, criteria, out totalRecords);
        }
    }
}
