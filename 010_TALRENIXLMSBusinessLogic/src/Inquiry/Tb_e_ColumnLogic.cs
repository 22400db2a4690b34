using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;

namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 表:Tb_e_Column业务逻辑类（栏目）
    /// </summary>
    public class Tb_e_ColumnLogic
    {
        private static readonly Tb_e_ColumnDataAccess tb_e_ColumnDal = new Tb_e_ColumnDataAccess();

        /// <summary>
        /// 取得分页栏目列表
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">逻辑查询条件串</param>
        public List<Tb_e_Column> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            int totalRecords;
            return tb_e_ColumnDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
    }
}
