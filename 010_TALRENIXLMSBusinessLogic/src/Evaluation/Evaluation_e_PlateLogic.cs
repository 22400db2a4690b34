/*
 * Handles evaluation plates and their items by passing most calls to two static data access
 * objects. GetById turns a missing record into Evaluation_e_PlateNotFoundException, so callers
 * never receive null. Removing a list wraps the per-ID deletes in a TransactionScope so they
 * commit together. SavePlateAndItems picks insert or update by whether PlateID is 0. For a new
 * plate, its items are added under the PlateID read from the entity after Add returns.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Transactions; //For New Transaction

using Open.Security.Provider;
using TALRENIX.LMS.BusinessEntities.Evaluation;
using TALRENIX.LMS.BusinessLogic.Evaluation.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Evaluation;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Evaluation
{
    public class Evaluation_e_PlateLogic
    {
        #region Evaluation_e_Plate数据访问

        //数据抽象层入口点
        private static readonly Evaluation_e_PlateDataAccess evaluation_e_PlateDal
            = new Evaluation_e_PlateDataAccess();

        /// <summary>
        /// Item data access is used only by SavePlateAndItems, to add or update a plate's items in
        /// bulk.
        /// </summary>
        private static readonly Evaluation_e_ItemDataAccess evaluation_e_ItemDal
            = new Evaluation_e_ItemDataAccess();

        /// <summary>
        /// 添加一个Evaluation_e_Plate
        /// </summary>
        /// <param name="evaluation_e_Plate"></param>
        public void Add(Evaluation_e_Plate evaluation_e_Plate)
        {
            evaluation_e_PlateDal.Add(evaluation_e_Plate);
        }

        /// <summary>
        /// 根据Id删除一个Evaluation_e_Plate
        /// </summary>
        /// <param name="plateID"></param>
        /// <returns>影响的记录数</returns>
        public int Remove(int plateID)
        {
            return evaluation_e_PlateDal.Remove(plateID);
        }
        /// <summary>
        /// 删除一个Evaluation_e_Plate
        /// </summary>
        /// <param name="evaluation_e_Plate"></param>
        /// <returns>影响的记录数</returns>
        public int Remove(Evaluation_e_Plate evaluation_e_Plate)
        {
            // Deletes by ID only, so other fields of the entity are ignored, and a null entity
            // throws NullReferenceException.
            return Remove(evaluation_e_Plate.PlateID);
        }

        /// <summary>
        /// 按一批Evaluation_e_Plate的ID删除多个Evaluation_e_Plate
        /// </summary>
        public void Remove(List<Evaluation_e_Plate> evaluation_e_Plates)
        {
            // If any Remove throws, Complete is skipped and disposing the scope aborts the
            // transaction, undoing deletes that enlisted in it. An empty list completes with
            // nothing deleted.
            using (TransactionScope ts = new TransactionScope())
            {
                // 循环调用删除单个Evaluation_e_Plate
                foreach (Evaluation_e_Plate evaluation_e_Plate in evaluation_e_Plates)
                {
                    // The affected-row count is discarded, so an ID that matches no row does not
                    // stop the batch.
                    Remove(evaluation_e_Plate);
                }

                // Complete must be the last step inside the using block, after every delete has
                // succeeded, or the whole batch is rolled back on dispose.
                ts.Complete();
            }
        }

        /// <summary>
        /// 保存一个Evaluation_e_Plate
        /// </summary>
        /// <param name="evaluation_e_Plate"></param>
        public void Save(Evaluation_e_Plate evaluation_e_Plate)
        {
            evaluation_e_PlateDal.Save(evaluation_e_Plate);
        }

        /// <summary>
        /// 根据Id获取Evaluation_e_Plate实体
        /// </summary>
        /// <param name="plateID">数据记录编号</param>
        /// <returns>一个Evaluation_e_Plate实体</returns>
        public Evaluation_e_Plate GetById(int plateID)
        {
            Evaluation_e_Plate evaluation_e_Plate = evaluation_e_PlateDal.GetById(plateID);

            // A missing record is reported as an exception rather than as null, so callers can use
            // the result without a null check.
            if (evaluation_e_Plate == null)
            {
                throw new Evaluation_e_PlateNotFoundException(plateID);
            }

            return evaluation_e_Plate;
        }

        /// <summary>
        /// 获取一个对象实体集合 
        /// </summary>
        /// <returns>Evaluation_e_Plate对象集合</returns>
        public List<Evaluation_e_Plate> GetAll()
        {
            return evaluation_e_PlateDal.GetAll();
        }

        /// <summary>
        /// 根据组合条件,通过数据分页方法, 检索出 Evaluation_e_Plate 对象集合
        /// </summary>
        /// <returns>Evaluation_e_Plate对象集合</returns>
        public List<Evaluation_e_Plate> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // totalRecords is filled by the data access call, giving the full match count, not
            // just the rows on this page.
            List<Evaluation_e_Plate> evaluation_e_Plates
                = evaluation_e_PlateDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);

            return evaluation_e_Plates;
        }

        /// <summary>
        /// 根据参数取得前台列表
        /// </summary>
        /// <param name="objType"></param>
        /// <param name="status"></param>
        /// <param name="plateName"></param>
        /// <param name="totalRecords"></param>
        /// <returns></returns>
        public DataTable GetPagedListByCond(int startRowIndex, int maximumRows, string sortExpression, string objType, int status, string plateName, out int totalRecords)
        {
            return evaluation_e_PlateDal.GetPagedListByCond(startRowIndex, maximumRows, sortExpression, objType, status, plateName, out totalRecords);
        }

        /// <summary>
        /// 保存量表和量表项
        /// </summary>
        /// <param name="evaluation_e_Plate"></param>
        /// <param name="newItems"></param>
        public int SavePlateAndItems(Evaluation_e_Plate evaluation_e_Plate,string newItems,string creator,DateTime createtime)
        {
            // Stays 1 unless the update path with items runs, so inserting a new plate always
            // returns 1.
            int executeResult=1;
            // PlateID 0 marks a plate not yet stored; any other value is treated as an existing
            // plate to update.
            if (evaluation_e_Plate.PlateID == 0)
            {
                this.Add(evaluation_e_Plate);
                //添加量表项
                evaluation_e_ItemDal.AddList(evaluation_e_Plate.PlateID,newItems,creator,createtime);
            }
            else
            {
                this.Save(evaluation_e_Plate);
                //先修改存在的量表项，再添加新量表项
                if (newItems != "")
                {
                    executeResult = evaluation_e_ItemDal.UpdateList(evaluation_e_Plate.PlateID, newItems, creator, createtime);
                }
            }
            return executeResult;
        }

        #endregion
    }
}
