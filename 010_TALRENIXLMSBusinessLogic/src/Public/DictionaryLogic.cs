using System.Data;
using TALRENIX.LMS.BusinessEntities.Dictionary;
using TALRENIX.LMS.BusinessLogic.Public.Caching;
using TALRENIX.LMS.DataAccess.SQLServer.Public;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Public
{
    /// <summary>
    /// 业务逻辑: 业务数据字典.
    /// </summary>
    public class DictionaryLogic
    {
        /// <summary>
        /// 访问数据字典表.
        /// </summary>
        private static readonly DictionaryAccess DictionaryDal = new DictionaryAccess();

        /// <summary>
        /// 获取指定名称的数据字典项
        /// </summary>
        public DataTable GetDictionary(DictionaryEnums dic)
        {
            // The enum member name is used as the table name, so renaming a DictionaryEnums member
            // changes which table is read. A value with no named member gives a null name.
            string tableName = System.Enum.GetName(dic.GetType(), dic);
            return GetDictionary(tableName);
        }

        /// <summary>
        /// 获取指定名称的数据字典项: 先尝试缓存访问，如果未找到，再直接访问数据库，并将数据库数据写入缓存
        /// </summary>
        /// <param name="tableName">表名</param>
        public DataTable GetDictionary(string tableName)
        {
            DataTable dataTable = DictionaryCache.GetDictionary(tableName);
            // Null from the cache is treated as a miss. Every miss reads the database and then
            // stores that result under the same name.
            if (dataTable == null)
            {
                dataTable = DictionaryDal.GetDictionary(tableName);
                DictionaryCache.AddDictionary(tableName, dataTable);
            }
            
            return dataTable;
        }

        /// <summary>
        /// 取字典表（ColumnCodeValue、ColumnNameValue列）的全部数据，不经缓存
        /// </summary>
        public DataTable GetDictionaryList(string tableName)
        {
            return DictionaryDal.GetDictionaryList(tableName);
        }

        /// <summary>
        /// 取字典表中指定编码的数据
        /// </summary>
        public DataTable GetDictionaryBycode(string tableName, string columnCode)
        {
            return DictionaryDal.GetDictionaryBycode(tableName, columnCode);
        }

        /// <summary>
        /// 新增或修改字典表的一条数据
        /// </summary>
        public void DictionaryEdit(DictionaryParm parm)
        {
            DictionaryDal.DictionaryEdit(parm);
        }

        /// <summary>
        /// 删除字典表的一条数据
        /// </summary>
        public void DictionaryDelete(DictionaryParm parm)
        {
            DictionaryDal.DictionaryDelete(parm.TableEnglishName, parm.ColumnCodeValue);
        }
    }
}
