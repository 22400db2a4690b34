/*
 * Declares a contract for adding, updating, deleting and looking up untyped objects, by id, by a
 * filter string, or one page at a time with an out record count.
 */
#region Namespaces
using System.Data.SqlClient;
#endregion

namespace TALRENIX.LMS.DataAccess.SQLServer.Security
{
    /// <summary>
    /// Summary description for DataAccess.
    /// </summary>
    public interface IDataAccess
    {
        void Add(object obj);
        void Update(object obj);
        void Delete(object obj);
        object Query(object id);
        object[] Query(string filter);
        object[] Query(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount);
    }
}
