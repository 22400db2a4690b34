/*
 * Business layer for columns. Add, Remove, Save and paging each forward to a static data access
 * object, and GetById adds a not-found check. GetPagedList returns one page only; the total record
 * count the data layer reports is dropped, so this class gives no way to get it.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;

namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 表:Tb_e_Column业务逻辑类（栏目）
    /// </summary>
    public class Tb_e_ColumnLogic
    {
        /// <summary>
        /// Shared by all instances through a static field.
        /// </summary>
        private static readonly Tb_e_ColumnDataAccess tb_e_ColumnDal = new Tb_e_ColumnDataAccess();

        /// <summary>
        /// 增加栏目
        /// </summary>
        public void Add(Tb_e_Column tb_e_Column)
        {
            tb_e_ColumnDal.Add(tb_e_Column);
        }

        /// <summary>
        /// 删除栏目
        /// </summary>
        public void Remove(Tb_e_Column tb_e_Column)
        {
            // The delete goes by ColumnID alone, so an entity with only that field set is enough.
            tb_e_ColumnDal.Remove(tb_e_Column.ColumnID);
        }

        /// <summary>
        /// 更新栏目
        /// </summary>
        public void Save(Tb_e_Column tb_e_Column)
        {
            tb_e_ColumnDal.Save(tb_e_Column);
        }

        /// <summary>
        /// 取得栏目
        /// </summary>
        /// <exception cref="Tb_e_ColumnNotFoundException" />
        public Tb_e_Column GetById(int columnID)
        {
            Tb_e_Column tb_e_Column = tb_e_ColumnDal.GetById(columnID);
            // A missing column raises Tb_e_ColumnNotFoundException carrying the ID, so GetById
            // never returns null.
            if (tb_e_Column == null)
            {
                throw new Tb_e_ColumnNotFoundException(columnID);
            }
            return tb_e_Column;
        }

        /// <summary>
        /// 取得分页栏目列表
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">逻辑查询条件串</param>
        public List<Tb_e_Column> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Receives the total row count only because the data access signature requires an out
            // argument; the value is discarded after the call.
            int totalRecords;
            // Starting at startRowIndex, the data layer returns up to maximumRows rows that match
            // criteria, ordered by sortExpression.
            return tb_e_ColumnDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
    }
}
