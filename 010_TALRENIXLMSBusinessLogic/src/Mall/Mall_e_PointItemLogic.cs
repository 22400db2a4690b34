/*
 * Manages point items through one data-access object shared by all instances. Add, Save and Remove
 * pass straight through with no validation or logging. GetById turns a missing row into
 * Mall_e_PointItemNotFoundException. The two list methods return either entity objects or a
 * DataTable for display.
 */
using System.Collections.Generic;
using System.Data;
using TALRENIX.LMS.BusinessEntities.Mall;
using TALRENIX.LMS.BusinessLogic.Mall.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Mall;

namespace TALRENIX.LMS.BusinessLogic.Mall
{
    /// <summary>
    /// 积分项目业务逻辑类
    /// </summary>
    public class Mall_e_PointItemLogic
    {
        /// <summary>
        /// Static and readonly, so every instance and thread uses the same data-access object.
        /// </summary>
        private static readonly Mall_e_PointItemDataAccess mall_e_PointItemDal = new Mall_e_PointItemDataAccess();

        /// <summary>
        /// 添加积分项目
        /// </summary>
        public void Add(Mall_e_PointItem mall_e_PointItem)
        {
            mall_e_PointItemDal.Add(mall_e_PointItem);
        }

        /// <summary>
        /// 保存积分项目
        /// </summary>
        public void Save(Mall_e_PointItem mall_e_PointItem)
        {
            mall_e_PointItemDal.Save(mall_e_PointItem);
        }

        /// <summary>
        /// 删除积分项目
        /// </summary>
        public void Remove(int pointItemID)
        {
            mall_e_PointItemDal.Remove(pointItemID);
        }

        /// <summary>
        /// 根据主键获取积分项目
        /// </summary>
        /// <exception cref="Mall_e_PointItemNotFoundException" />
        public Mall_e_PointItem GetById(int pointItemID)
        {
            Mall_e_PointItem mall_e_PointItem = mall_e_PointItemDal.GetById(pointItemID);
            // A null from the data layer means no item has this ID; the exception carries the ID.
            if (mall_e_PointItem == null)
            {
                throw new Mall_e_PointItemNotFoundException(pointItemID);
            }
            return mall_e_PointItem;
        }

        /// <summary>
        /// 获取全部积分项目
        /// </summary>
        public List<Mall_e_PointItem> GetAll()
        {
            // Returns typed entities, unlike GetAllPointItem, which returns an untyped DataTable
            // for list display.
            return mall_e_PointItemDal.GetAll();
        }

        /// <summary>
        /// 获取全部积分项目（列表显示用）
        /// </summary>
        public DataTable GetAllPointItem()
        {
            return mall_e_PointItemDal.GetAllPointItem();
        }
    }
}
