/*
 * Thin business layer over one shared Jw_specialityDataAccess. It reads item types, ranked
 * programs, course details, featured courses, logo or description text and course types, each
 * returned as a DataTable or a string. Only GetDetailItems adds logic of its own: it turns an
 * optional row limit into a filter fragment before passing the call on.
 */
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.TrainingProgram;
namespace TALRENIX.LMS.BusinessLogic.TrainingProgram
{
    /// <summary>
    /// 专业业务逻辑类。
    /// </summary>
    public class Jw_specialityBusinessLogic
    {
        #region 静态字段

        /// <summary>
        /// 静态字段。
        /// </summary>
        private static readonly Jw_specialityDataAccess jwspecialitydal = new Jw_specialityDataAccess();
        #endregion
        /// <summary>
        /// 获取某个UseType下级商品类型
        /// </summary>
        public DataTable GetItemtypesFromMainTypeID(int maintypeid)
        {
           return jwspecialitydal.GetItemtypesFromMainTypeID(maintypeid);
        }
        /// <summary>
        /// 获取热门专业课程排名
        /// </summary>
        /// <returns></returns>
        public DataTable GetCompetitivePrograms(int typeid,int counts)
        {
            // Both arguments go to the data layer unchanged.
            return jwspecialitydal.GetCompetitivePrograms(typeid, counts);
        }
        /// <summary>
        /// 获取专业课程单个课详情列表
        /// </summary>
        public DataTable GetDetailItems(int typeid,int top)
        {
            // The limit travels as a query fragment using Oracle's ROWNUM: a top of 5 gives " and
            // ROWNUM <=5", so at most five rows come back.
            return jwspecialitydal.GetDetailItems(typeid, " and ROWNUM <=" + top.ToString());
        }
        /// <summary>
        /// 获取专业课程单个课详情列表
        /// </summary>
        public DataTable GetDetailItems(int typeid)
        {
            // The empty fragment adds no row limit, so every detail row for the type is returned.
            return jwspecialitydal.GetDetailItems(typeid,"");
        }
        /// <summary>
        /// 获取精英培训课程列表
        /// </summary>
        /// <param name="maintypeid">课程大类</param>
        /// <returns></returns>
        public DataTable GetExcellentItems(int maintypeid, int counts)
        {
            // This overload and the one taking a string share a name and differ only in the first
            // parameter: an int main type here, a cooperator code there.
            return jwspecialitydal.GetExcellentItems(maintypeid, counts);
        }
        /// <summary>
        /// 获取专业学习课程列表
        /// </summary>
        /// <param name="maintypeid">课程大类</param>
        /// <returns></returns>
        public DataTable GetExcellentItemsByTwoType(int maintypeid, int counts)
        {
            // Takes the same arguments as GetExcellentItems(int, int) but calls a separate
            // data-access query.
            return jwspecialitydal.GetExcellentItemsByTwoType(maintypeid, counts);
        }
        /// <summary>
        /// 获取书籍端口推荐课程（由于添加了合作机构表，该方法已无用）
        /// </summary>
        /// <param name="cooperatorCode">合作机构编号</param>
        /// <param name="counts">推荐条数</param>
        /// <returns></returns>
        public DataTable GetExcellentItems(string cooperatorCode, int counts)
        {
            // The overload is chosen by the string code rather than the int type ID.
            return jwspecialitydal.GetExcellentItems(cooperatorCode, counts);
        }
        /// <summary>
        /// 获取商品大类的logo(0)，或专业简介(1)
        /// </summary>
        /// <param name="code"></param>
        /// <param name="codeType"></param>
        /// <returns></returns>
        public string GetLogoInfo(string code, int codeType)
        {
            return jwspecialitydal.GetLogoInfo(code, codeType);
        }
        /// <summary>
        /// 获得商品大类对应的课程类型
        /// </summary>
        /// <param name="ProductMainTypeID">商品大类ID</param>
        /// <returns></returns>
        public DataTable GetItemTypeInfo(int ProductMainTypeID)
        {
            return jwspecialitydal.GetItemTypeInfo(ProductMainTypeID);
        }
        
    }
}
