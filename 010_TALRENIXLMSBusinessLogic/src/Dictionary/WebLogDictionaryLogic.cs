/*
 * Pass-through business layer for dictionary tables. Each method forwards its arguments unchanged
 * to one shared SQL Server data access instance and returns its DataTable where there is one, with
 * no validation, caching or logging here.
 */
using System.Data;
using TALRENIX.LMS.BusinessEntities.Dictionary;
using TALRENIX.LMS.DataAccess.SQLServer.Dictionary;

namespace TALRENIX.LMS.BusinessLogic.Dictionary
{
    /// <summary>
    /// 资源交换字典业务逻辑类
    /// </summary>
    public class WebLogDictionaryLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly WebLogDictionaryDataAccess webLogDictionaryDal = new WebLogDictionaryDataAccess();

        /// <summary>
        /// 获取一条数据
        /// </summary>
        public DataTable GetDictionaryBycode(string tableName, string columnCode)
        {
            return webLogDictionaryDal.GetDictionaryBycode(tableName, columnCode);
        }

        /// <summary>
        /// 获取数据字典列表
        /// </summary>
        public DataTable GetDictionaryList(string tableName)
        {
            return webLogDictionaryDal.GetDictionaryList(tableName);
        }

        /// <summary>
        /// 新增或修改一条数据
        /// </summary>
        public void DictionaryEdit(DictionaryParm parm)
        {
            webLogDictionaryDal.DictionaryEdit(parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DictionaryDelete(DictionaryParm parm)
        {
            // Only the table name and code value of the parameter reach the delete; a null parm
            // throws NullReferenceException here before the data layer is called.
            webLogDictionaryDal.DictionaryDelete(parm.TableEnglishName, parm.ColumnCodeValue);
        }
    }
}
