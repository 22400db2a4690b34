/*
 * Business layer for questions, forwarding add, delete, save and paged reads to a shared data
 * access object. Add returns the entity's TitleID as read after the insert. GetById raises a
 * not-found exception instead of returning null, and GetPagedList drops the total row count.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;

namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 表:Tb_e_Title业务逻辑类（题目）
    /// </summary>
    public class Tb_e_TitleLogic
    {
        private static readonly Tb_e_TitleDataAccess tb_e_TitleDal = new Tb_e_TitleDataAccess();

        /// <summary>
        /// 增加题目，返回TitleID
        /// </summary>
        public int Add(Tb_e_Title tb_e_Title)
        {
            // The entity's TitleID is read after this call, so the returned value is the new ID
            // only if the data layer writes it back onto the passed object.
            tb_e_TitleDal.Add(tb_e_Title);
            // Example: if the insert sets TitleID to 15 on the entity, Add returns 15. If it does
            // not, this returns whatever the caller set before the call, such as 0.
            return tb_e_Title.TitleID;
        }

        /// <summary>
        /// 删除题目
        /// </summary>
        public void Remove(Tb_e_Title tb_e_Title)
        {
            // The delete is keyed by TitleID alone.
            tb_e_TitleDal.Remove(tb_e_Title.TitleID);
        }

        /// <summary>
        /// 更新题目
        /// </summary>
        public void Save(Tb_e_Title tb_e_Title)
        {
            tb_e_TitleDal.Save(tb_e_Title);
        }

        /// <summary>
        /// 取得题目
        /// </summary>
        /// <exception cref="Tb_e_TitleNotFoundException" />
        public Tb_e_Title GetById(int titleID)
        {
            Tb_e_Title tb_e_Title = tb_e_TitleDal.GetById(titleID);
            // A missing question is reported as Tb_e_TitleNotFoundException carrying the requested
            // ID.
            if (tb_e_Title == null)
            {
                throw new Tb_e_TitleNotFoundException(titleID);
            }
            return tb_e_Title;
        }

        /// <summary>
        /// 取得分页题目列表
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">逻辑查询条件串</param>
        public List<Tb_e_Title> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            int totalRecords;
            // Only the requested page is returned; totalRecords is filled by the data layer and
            // then ignored.
            return tb_e_TitleDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
    }
}
