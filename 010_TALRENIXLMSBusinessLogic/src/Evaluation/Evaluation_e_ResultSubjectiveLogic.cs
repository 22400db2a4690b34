using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using TALRENIX.LMS.BusinessEntities.Evaluation;
using TALRENIX.LMS.BusinessLogic.Evaluation.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Evaluation;

namespace TALRENIX.LMS.BusinessLogic.Evaluation
{
    /// <summary>
    /// The Evaluation_e_ResultSubjectiveLogic class provides business logic related to management of Evaluation_e_ResultSubjective entities.
    /// </summary>
    public class Evaluation_e_ResultSubjectiveLogic
    {
        /// <summary>
        /// The data access object used to for data exchange.
        /// </summary>
        private static readonly Evaluation_e_ResultSubjectiveDataAccess evaluation_e_ResultSubjectiveDal = new Evaluation_e_ResultSubjectiveDataAccess();

        /// <summary>
        /// Adds an Evaluation_e_ResultSubjective instance to the persistant store.
        /// </summary>
        /// <param name="evaluation_e_ResultSubjective">A Evaluation_e_ResultSubjective instance to add to the data store.</param>
        public void Add(Evaluation_e_ResultSubjective evaluation_e_ResultSubjective)
        {
            // This adds straight through the data layer, with no checks at this level.
            evaluation_e_ResultSubjectiveDal.Add(evaluation_e_ResultSubjective);
        }

        /// <summary>
        /// Removes an Evaluation_e_ResultSubjective instance with the specified ResultSubID from the persistant store.
        /// </summary>
        /// <param name="resultSubID">The ResultSubID of the Evaluation_e_ResultSubjective instance to remove.</param>
        /// <exception cref="Evaluation_e_ResultSubjectiveRemoveException"><paramref name="resultSubID"/> doesn't exists or it is
        /// being referenced by another entity.</exception>
        public void Remove(int resultSubID)
        {
            // Exceptions from the data layer pass through to the caller unchanged.
            evaluation_e_ResultSubjectiveDal.Remove(resultSubID);
        }

        /// <summary>
        /// Removes given Evaluation_e_ResultSubjective instance from the persistant store.
        /// </summary>
        /// <param name="evaluation_e_ResultSubjective">The Evaluation_e_ResultSubjective instance to remove.</param>
        /// <exception cref="Evaluation_e_ResultSubjectiveRemoveException">The Evaluation_e_ResultSubjective doesn't exists or it is
        /// being referenced by another entity.</exception>
        public void Remove(Evaluation_e_ResultSubjective evaluation_e_ResultSubjective)
        {
            // Only ResultSubID is read from the entity, so a null argument throws
            // NullReferenceException.
            Remove(evaluation_e_ResultSubjective.ResultSubID);
        }

        /// <summary>
        /// 移除一组Evaluation_e_ResultSubjective实例。移除操作是事务化的。要么全部成功，要么全部失败。
        /// </summary>
        /// <param name="evaluation_e_ResultSubjectives">要移除的Evaluation_e_ResultSubjectiv实例列表</param>
        public void Remove(List<Evaluation_e_ResultSubjective> evaluation_e_ResultSubjectives)
        {
            // If any Remove throws, the scope is disposed without Complete and the ambient
            // transaction rolls back the earlier removals. An empty list commits nothing.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach (Evaluation_e_ResultSubjective item in evaluation_e_ResultSubjectives)
                {
                    Remove(item);
                }
                // Complete must stay after the loop. Calling it earlier would commit a partial
                // batch if a later item fails.
                scope.Complete();
            }
        }

        /// <summary>
        /// Saves an Evaluation_e_ResultSubjective instance to the persistant store.
        /// </summary>
        /// <param name="evaluation_e_ResultSubjective">A Evaluation_e_ResultSubjective instance to save to the DataStore.</param>
        public void Save(Evaluation_e_ResultSubjective evaluation_e_ResultSubjective)
        {
            evaluation_e_ResultSubjectiveDal.Save(evaluation_e_ResultSubjective);
        }

        /// <summary>
        /// Returns a Evaluation_e_ResultSubjective instance with specified ResultSubID.
        /// </summary>
        /// <param name="resultSubID">The ResultSubID of the of the Evaluation_e_ResultSubjective instance to return.</param>
        public Evaluation_e_ResultSubjective GetById(int resultSubID)
        {
            Evaluation_e_ResultSubjective evaluation_e_ResultSubjective = evaluation_e_ResultSubjectiveDal.GetById(resultSubID);
            // A missing row becomes a not-found exception, so callers never receive null from this
            // method.
            if (evaluation_e_ResultSubjective == null)
            {
                throw new Evaluation_e_ResultSubjectiveNotFoundException(resultSubID);
            }
            return evaluation_e_ResultSubjective;
        }

        /// <summary>
        /// 获得所有Evaluation_e_ResultSubjective实例
        /// </summary>
        /// <returns>要获得的Evaluation_e_ResultSubjective实例列表</returns>
        public List<Evaluation_e_ResultSubjective> GetAll()
        {
            return evaluation_e_ResultSubjectiveDal.GetAll();
        }

        /// <summary>
        /// 获得Evaluation_e_ResultSubjective的一个项目列表，该列表检索出来后可以被排序，并且是分页的。
        /// </summary>
        /// <param name="startRowIndex">要检索的第一个项目的开始位置</param>
        /// <param name="maximumRows">列表中将要包含的项目数量</param>
        /// <param name="sortExpression">要如何排序项目</param>
        /// <param name="totalRecords">返回后，包含通过specified Criteria符合所有项目的数量，并且有无限制条件。</param>
        /// <returns>Evaluation_e_ResultSubjective实例的一个列表，该列表符合参数中指定的条件</returns>
        public List<Evaluation_e_ResultSubjective> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // totalRecords is filled by the data layer with the count of all matching rows, not
            // just this page.
            return evaluation_e_ResultSubjectiveDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
        /// <summary>
        /// 根据学生信息赋值客观题答案
        /// </summary>
        /// <param name="courseID"></param>
        /// <param name="coursewareID"></param>
        /// <param name="plateID"></param>
        /// <param name="studentCode"></param>
        /// <returns></returns>
        public List<Evaluation_e_ResultSubjective> GetByStudentCw(int courseID,int coursewareID,int plateID, string studentCode)
        {
            // The parameters go to the data layer in this order: course, courseware, plate,
            // student.
            return evaluation_e_ResultSubjectiveDal.GetByStudentCw(courseID,coursewareID,plateID, studentCode);
        }
           
    }
}
