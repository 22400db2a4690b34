/*
 * Business layer over the distribution table that links evaluation plates to courseware. The basic
 * create, remove, save and read methods forward to the distribution data access object. The list
 * Remove wraps its deletions in one TransactionScope, and GetById raises a not-found exception
 * instead of returning null. GetByCourseware combines both data access objects: it asks the
 * distribution table for a plate ID and then loads the plate itself. GetByPlate returns the
 * plate's data as a raw DataTable.
 */
using System.Collections.Generic;
using System.Transactions;
using TALRENIX.LMS.BusinessEntities.Evaluation;
using TALRENIX.LMS.DataAccess.SQLServer.Evaluation;
using TALRENIX.LMS.BusinessLogic.Evaluation.Exceptions;
using System.Data;
namespace TALRENIX.LMS.BusinessLogic.Evaluation
{
    /// <summary>
    /// 表:Evaluation_r_Distribute业务逻辑类
    /// </summary>
    public class Evaluation_r_DistributeLogic
    {
        #region 成员变量

        /// <summary>
        /// Both data access objects are static readonly and shared by all instances. The plate one
        /// is used only by GetByCourseware.
        /// </summary>
        private static readonly Evaluation_r_DistributeDataAccess Evaluation_r_DistributeDal = new Evaluation_r_DistributeDataAccess();
        private static readonly Evaluation_e_PlateDataAccess Evaluation_e_PlateDal = new Evaluation_e_PlateDataAccess();

        #endregion

        #region 写操作

        #region Add
        /// <summary>
        /// 添加Evaluation_r_Distribute
        /// </summary>
        /// <param name="Evaluation_r_Distribute">Evaluation_r_Distribute</param>
        public void Add(Evaluation_r_Distribute Evaluation_r_Distribute)
        {
            Evaluation_r_DistributeDal.Add(Evaluation_r_Distribute);
        }
        #endregion

        #region Remove

        /// <summary>
        /// 删除Evaluation_r_Distribute
        /// </summary>
        /// <param name="distributeID">Evaluation_r_Distribute主键</param>
        public void Remove(int distributeID)
        {
            Evaluation_r_DistributeDal.Remove(distributeID);
        }
        public void Remove(Evaluation_r_Distribute Evaluation_r_Distribute)
        {
            // Only DistributeID is read from the entity, so its other fields play no part in the
            // deletion, and a null argument throws before anything is removed.
            Remove(Evaluation_r_Distribute.DistributeID);
        }
        public void Remove(List<Evaluation_r_Distribute> Evaluation_r_Distributes)
        {
            // Complete runs only after the loop ends without an exception. If any removal throws,
            // the scope is disposed uncompleted and the batch's enlisted work is rolled back
            // rather than kept in part.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach (Evaluation_r_Distribute Evaluation_r_Distribute in Evaluation_r_Distributes)
                {
                    Remove(Evaluation_r_Distribute);
                }
                scope.Complete();
            }
        }
        #endregion

        #region Save

        /// <summary>
        /// 更新Evaluation_r_Distribute
        /// </summary>
        /// <param name="Evaluation_r_Distribute">Evaluation_r_Distribute</param>
        public void Save(Evaluation_r_Distribute Evaluation_r_Distribute)
        {
            Evaluation_r_DistributeDal.Save(Evaluation_r_Distribute);
        }
        #endregion
        #endregion

        #region 读操作

        #region GetById

        /// <summary>
        /// 取得Evaluation_r_Distribute
        /// </summary>
        /// <param name="distributeID">Evaluation_r_Distribute主键</param>
        /// <returns>Evaluation_r_Distribute</returns>
        public Evaluation_r_Distribute GetById(int distributeID)
        {
            Evaluation_r_Distribute Evaluation_r_Distribute = Evaluation_r_DistributeDal.GetById(distributeID);
            // A missing row surfaces as a not-found exception carrying the requested distribution
            // ID.
            if (Evaluation_r_Distribute == null)
                throw new Evaluation_r_DistributeNotFoundException(distributeID);

            return Evaluation_r_Distribute;
        }
        #endregion

        #region GetAll

        /// <summary>
        /// 取得Evaluation_r_Distribute列表
        /// </summary>
        /// <returns>Evaluation_r_Distribute列表</returns>
        public List<Evaluation_r_Distribute> GetAll()
        {
            return Evaluation_r_DistributeDal.GetAll();
        }

        #endregion

        #region GetPagedList

        /// <summary>
        /// 取得分页Evaluation_r_Distribute列表
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">逻辑查询条件串</param>
        /// <returns>List</returns>
        public List<Evaluation_r_Distribute> GetPagedList(int startRowIndex, int maximumRows,
            string sortExpression, string criteria, out int totalRecords)
        {
            return Evaluation_r_DistributeDal.GetPagedList(startRowIndex, maximumRows,
                sortExpression, criteria, out totalRecords);
        }
        #endregion
        /// <summary>
        /// 根据大学，课程id，课件id得出课件的测量实例
        /// <param name="universityCode">大学id</param>
        /// <param name="courseID">课程ID</param>
        /// <param name="coursewareID">课件ID</param>
        /// </summary>
        public Evaluation_e_Plate GetByCourseware(string universityCode, int courseID, int coursewareID)
        {
            // The data layer returns a plate ID rather than an entity, and 0 is treated as no
            // match. For example, an ID of 0 returns null without querying the plate table, while
            // 17 loads plate 17 through the plate data access object.
            int id = Evaluation_r_DistributeDal.GetByCourseware(universityCode, courseID, coursewareID);
            if (id != 0)
                return Evaluation_e_PlateDal.GetById(id);
            else return null;
        }
        /// <summary>
        /// 得到一个测量实例下面所有的测量元素的信息
        /// <param name="plateID">实例id</param>
        /// </summary>
        public DataTable GetByPlate(int plateID)
        {
            // Returns the data layer's DataTable as is; its column layout is decided by the data
            // layer, not by this method.
            return Evaluation_r_DistributeDal.GetByPlate(plateID);

        }
        #endregion
    }
}
