/*
 * Business-layer wrapper for personal signature records that forwards each call to one shared
 * data-access object. For add, remove and save it writes a business log entry through
 * UserSignatureLog after the data call returns. A lookup by ID turns a missing record into
 * UserSignatureNotFoundException. Paged reading takes two calls on the same instance: GetPagedList
 * stores the total row count in a field, and GetRowCount later returns that stored value.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.Interactive.Exceptions;
using TALRENIX.LMS.BusinessLogic.Interactive.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.Interactive;
using System.Transactions;

namespace TALRENIX.LMS.BusinessLogic.Interactive
{
    /// <summary>
    /// 个性签名表数据处理类
    /// </summary>
    public class UserSignatureLogic
    {
        #region 静态字段

        /// <summary>
        /// 静态字段
        /// </summary>
        private static readonly UserSignatureDataAccess userSignatureDal = new UserSignatureDataAccess();

        #endregion
        /// <summary>
        /// Holds the total from the most recent GetPagedList on this instance; it is 0 until that
        /// method has run, and separate instances do not share it.
        /// </summary>
        private int totalRecords;
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="userSignature">要添加的实体</param>
        /// <exception cref="UserSignatureExistsException" />
        public void Add(UserSignature userSignature)
        {
            // The log entry is written only if the data call returns; if it throws, nothing is
            // logged.
            userSignatureDal.Add(userSignature);
            //写操作日志
            UserSignatureLog.WriteLog(userSignature, BaseOperationEnum.Add);
        }
        /// <summary>
        /// 按ID删除
        /// </summary>
        /// <param name="iD">编号</param>
        /// <exception cref="UserSignatureNotFoundException" />
        public void Remove(int iD)
        {
            // The removal runs before the log write, so a failed removal leaves no log entry.
            userSignatureDal.Remove(iD);
            //写操作日志
            UserSignatureLog.WriteLog(iD, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 按实体删除
        /// </summary>
        /// <param name="userSignature">UserSignature对象</param>
        /// <exception cref="UserSignatureNotFoundException" />
        public void Remove(UserSignature userSignature)
        {
            //按ID删除
            Remove(userSignature.ID);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="iD">编号</param>
        /// <exception cref="UserSignatureNotFoundException" />
        public void Remove(List<UserSignature> userSignatures)
        {
            // Each item is removed and logged on its own with no transaction around the loop, so
            // if one removal throws, the earlier ones stay removed and the later ones are not
            // attempted.
            foreach (UserSignature userSignature in userSignatures)
            {
                //按实体删除
                Remove(userSignature);
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="userSignature">要保存的实体</param>
        /// <exception cref="UserSignatureNotFoundException" />
        public void Save(UserSignature userSignature)
        {
            userSignatureDal.Save(userSignature);
            //写操作日志
            UserSignatureLog.WriteLog(userSignature, BaseOperationEnum.Save);
        }
        /// <summary>
        /// 按编号查询
        /// </summary>
        /// <param name="iD">编号</param>
        /// <exception cref="UserSignatureNotFoundException" />
        public UserSignature GetById(int iD)
        {
            UserSignature userSignature = userSignatureDal.GetById(iD);
            // A null from the data layer means there is no row for this ID; it becomes the
            // not-found exception, so callers never receive null.
            if (userSignature == null)
            {
                throw new UserSignatureNotFoundException(iD);
            }
            return userSignature;
        }
        /// <summary>
        /// 查询全部列表
        /// </summary>
        public List<UserSignature> GetAll()
        {
            return userSignatureDal.GetAll();
        }

        /// <summary>
        /// 分页查询列表
        /// </summary>
        public List<UserSignature> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // The out argument writes the total row count into the instance field as a side effect
            // of fetching the page.
            return userSignatureDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out  totalRecords);
        }
        /// <summary>
        /// 获取个性签名总数
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="sortExpression"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Returns the count saved by the last GetPagedList on this same object, so it has to
            // be called after that method to give a meaningful total.
            return totalRecords;
        }
    }
}
