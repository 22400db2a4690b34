/*
 * Evaluation item business logic that forwards single-row create, delete and update, lookups,
 * paged listing and per-plate bulk operations to one shared data-access object. Remove and Save
 * pass back the data layer's integer result. GetById turns a missing row into a typed not-found
 * exception. Bulk add and bulk update take the items as one string and leave its parsing to the
 * data layer.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Evaluation;
using TALRENIX.LMS.DataAccess.SQLServer.Evaluation;
using TALRENIX.LMS.BusinessLogic.Evaluation.Exceptions;
using TALRENIX.LMS.BusinessLogic.Caching;
using System.Transactions;

namespace TALRENIX.LMS.BusinessLogic.Evaluation
{
    ///<summary>
    /// (0840)体验评价项表[Evaluation_e_Item] 业务逻辑类 
    ///</summary>	
    public class Evaluation_e_ItemLogic
    {
        /// <summary>
        /// Static, so every instance shares this data-access object.
        /// </summary>
        private static readonly Evaluation_e_ItemDataAccess evaluation_e_ItemDal = new Evaluation_e_ItemDataAccess();

        #region Insert,Update,Delete
        ///<summary>
        ///增加一条数据
        ///</summary>
        public void Add(Evaluation_e_Item evaluation_e_Item)
        {		
            evaluation_e_ItemDal.Add(evaluation_e_Item);
        }

        ///<summary>
        ///删除一条数据
        ///</summary>
        public int Remove(int itemID)
        {
            // Returns the data layer's integer result unchanged; its meaning is defined by the
            // data layer.
            return evaluation_e_ItemDal.Remove(itemID);
        }

        ///<summary>
        ///删除一条数据
        ///</summary>
        public int Remove(Evaluation_e_Item evaluation_e_Item)
        {
            // Deletes by the entity's ItemID only; every other field of the object is ignored.
            return Remove(evaluation_e_Item.ItemID);
        }

        ///<summary>
        ///删除一组数据
        ///</summary>
        public void Remove(List<Evaluation_e_Item> evaluation_e_Items)
        {
            // All removals share one ambient transaction, and Complete runs only after every
            // Remove returns. An exception from any item leaves the scope uncommitted, so enlisted
            // deletes roll back. The per-item return values are discarded.
            using (TransactionScope ts = new TransactionScope())
            {
                foreach (Evaluation_e_Item item in evaluation_e_Items)
                {
                    Remove(item);
                }
                ts.Complete();
            }
        }

        ///<summary>
        ///更改一条数据
        ///</summary>	
        public int Save(Evaluation_e_Item evaluation_e_Item)
        {
            return evaluation_e_ItemDal.Save(evaluation_e_Item);
        }
        #endregion:Insert,Update,Delete

        #region GetEntity
        ///<summary>
        /// 取得一条数据
        ///</summary>
        public Evaluation_e_Item GetById(int itemID)
        {
            Evaluation_e_Item evaluation_e_Item = evaluation_e_ItemDal.GetById(itemID);
            // A null result becomes Evaluation_e_ItemNotFoundException carrying the ID, so callers
            // never get null from this method.
            if (evaluation_e_Item == null)
            {
                throw new Evaluation_e_ItemNotFoundException(itemID);
            }
            return evaluation_e_Item;
        }

        ///<summary>
        ///根据条件获取一个列表。
        ///</summary>
        public List<Evaluation_e_Item> GetAll()
        {
		    return evaluation_e_ItemDal.GetAll();
        }
        #endregion

        #region PagedList
        ///<summary>
        ///取得列表 (分页)
        ///</summary>
        public List<Evaluation_e_Item> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            return evaluation_e_ItemDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
        #endregion

        #region 用户选项设计模块操作【板块创建/编辑】
        ///<summary>
        ///获得体验评价项列表
        ///<param name="plateID">板块ID</param>
        ///</summary>
        public List<Evaluation_e_Item> GetByPlate(int plateID)
        {
            return evaluation_e_ItemDal.GetByPlate(plateID);
        }
        ///<summary>
        ///批量添加体验评价项
        ///<param name="plateID">板块ID</param>
        ///<param name="itemList">项目集合</param>
        ///<param name="creator">创建人</param>
        ///<param name="createTime">创建时间</param>
        ///</summary>
        public void AddList(int plateID, string itemList, string creator, DateTime createTime)
        {
            // itemList is forwarded as a single string; this layer does not split or check it.
            evaluation_e_ItemDal.AddList(plateID, itemList, creator, createTime);
        }
        ///<summary>
        ///批量更新体验评价项
        ///<param name="plateID">板块ID</param>
        ///<param name="itemList">项目集合</param>
        ///<param name="creator">创建人</param>
        ///<param name="createTime">创建时间</param>
        ///</summary>
        public int UpdateList(int plateID, string itemList, string creator, DateTime createTime)
        {
            // Forwards the same way as AddList but returns the data layer's integer result;
            // creator and createTime are passed as given.
            return evaluation_e_ItemDal.UpdateList(plateID,  itemList, creator, createTime);
        }
        #endregion
    }
}
