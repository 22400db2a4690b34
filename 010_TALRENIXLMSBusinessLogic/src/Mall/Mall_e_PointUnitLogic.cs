/*
 * Manages point units, keyed by a string code, through one data-access object shared by all
 * instances. Add, Save and Remove pass straight through with no validation or logging. GetById
 * turns a missing row into Mall_e_PointUnitNotFoundException. The list methods return either
 * entities or a DataTable for display.
 */
using System.Collections.Generic;
using System.Data;
using TALRENIX.LMS.BusinessEntities.Mall;
using TALRENIX.LMS.BusinessLogic.Mall.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Mall;

namespace TALRENIX.LMS.BusinessLogic.Mall
{
    /// <summary>
    /// 积分单位业务逻辑类
    /// </summary>
    public class Mall_e_PointUnitLogic
    {
        /// <summary>
        /// Static and readonly, so every instance and thread shares the same data-access object.
        /// </summary>
        private static readonly Mall_e_PointUnitDataAccess mall_e_PointUnitDal = new Mall_e_PointUnitDataAccess();

        /// <summary>
        /// 添加积分单位
        /// </summary>
        public void Add(Mall_e_PointUnit mall_e_PointUnit)
        {
            mall_e_PointUnitDal.Add(mall_e_PointUnit);
        }

        /// <summary>
        /// 保存积分单位
        /// </summary>
        public void Save(Mall_e_PointUnit mall_e_PointUnit)
        {
            mall_e_PointUnitDal.Save(mall_e_PointUnit);
        }

        /// <summary>
        /// 删除积分单位
        /// </summary>
        public void Remove(string pointUnitCode)
        {
            mall_e_PointUnitDal.Remove(pointUnitCode);
        }

        /// <summary>
        /// 根据主键获取积分单位
        /// </summary>
        /// <exception cref="Mall_e_PointUnitNotFoundException" />
        public Mall_e_PointUnit GetById(string pointUnitCode)
        {
            Mall_e_PointUnit mall_e_PointUnit = mall_e_PointUnitDal.GetById(pointUnitCode);
            // A null from the data layer means no unit has this code; the code is passed to the
            // exception.
            if (mall_e_PointUnit == null)
            {
                throw new Mall_e_PointUnitNotFoundException(pointUnitCode);
            }
            return mall_e_PointUnit;
        }

        /// <summary>
        /// 获取全部积分单位
        /// </summary>
        public List<Mall_e_PointUnit> GetAll()
        {
            // Returns typed entities, unlike GetAllPointUnit, which returns an untyped DataTable
            // for list display.
            return mall_e_PointUnitDal.GetAll();
        }

        /// <summary>
        /// 获取全部积分单位（列表显示用）
        /// </summary>
        public DataTable GetAllPointUnit()
        {
            return mall_e_PointUnitDal.GetAllPointUnit();
        }
    }
}
