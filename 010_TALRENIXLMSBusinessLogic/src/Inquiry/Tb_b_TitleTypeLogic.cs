/*
 * Business layer for question types. Add, Remove, Save, GetById and GetAll each forward one call
 * to a data access object shared by all instances. GetById is the only method with added logic: it
 * turns a missing row into a not-found exception, so it never returns null.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;

namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 表:Tb_b_TitleType业务逻辑类（题目类型）
    /// </summary>
    public class Tb_b_TitleTypeLogic
    {
        /// <summary>
        /// Static, so every Tb_b_TitleTypeLogic instance uses this one data access object.
        /// </summary>
        private static readonly Tb_b_TitleTypeDataAccess tb_b_TitleTypeDal = new Tb_b_TitleTypeDataAccess();

        /// <summary>
        /// 增加题目类型
        /// </summary>
        public void Add(Tb_b_TitleType tb_b_TitleType)
        {
            tb_b_TitleTypeDal.Add(tb_b_TitleType);
        }

        /// <summary>
        /// 删除题目类型
        /// </summary>
        public void Remove(Tb_b_TitleType tb_b_TitleType)
        {
            // Only TitleTypeID is read from the entity; its other fields have no effect on the
            // delete.
            tb_b_TitleTypeDal.Remove(tb_b_TitleType.TitleTypeID);
        }

        /// <summary>
        /// 更新题目类型
        /// </summary>
        public void Save(Tb_b_TitleType tb_b_TitleType)
        {
            tb_b_TitleTypeDal.Save(tb_b_TitleType);
        }

        /// <summary>
        /// 取得题目类型
        /// </summary>
        /// <exception cref="Tb_b_TitleTypeNotFoundException" />
        public Tb_b_TitleType GetById(int titleTypeID)
        {
            Tb_b_TitleType tb_b_TitleType = tb_b_TitleTypeDal.GetById(titleTypeID);
            // A null from the data layer means no row has this ID. It is reported as an exception
            // that carries the ID, rather than being passed on to the caller.
            if (tb_b_TitleType == null)
            {
                throw new Tb_b_TitleTypeNotFoundException(titleTypeID);
            }
            return tb_b_TitleType;
        }

        /// <summary>
        /// 取得题目类型列表
        /// </summary>
        public List<Tb_b_TitleType> GetAll()
        {
            return tb_b_TitleTypeDal.GetAll();
        }
    }
}
