/*
 * Saves, deletes and loads Function records through one FunctionDataAccess held per FunctionLogic
 * instance, choosing insert or update by the record's ID.
 */
using TALRENIX.LMS.DataAccess.SQLServer.Security;
using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    public class FunctionLogic
    {
        /// <summary>
        /// 底层数据访问
        /// </summary>
        private IDataAccess DAL = new FunctionDataAccess();

        /// <summary>
        /// 保存
        /// </summary>
        public void Save(Function function)
        {
            //新建
            if (function.FunctionID == 0)
            {
                // An ID of 0 marks an unsaved record; any other value, negative included, goes to
                // Update.
                DAL.Add(function);
            }
            //编辑
            else
            {
                DAL.Update(function);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Remove(Function function)
        {
            DAL.Delete(function);
        }

        /// <summary>
        /// 根据ID查找
        /// </summary>
        public Function GetFunctionByID(int functionID)
        {
            // The untyped query result is cast: null comes back as null, and an object of another
            // type throws InvalidCastException.
            return (Function)DAL.Query(functionID);
        }
    }
}
