using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using TALRENIX.LMS.BusinessEntities.Evaluation;
using TALRENIX.LMS.BusinessLogic.Evaluation.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Evaluation;
using System.Data;

namespace TALRENIX.LMS.BusinessLogic.Evaluation
{
    /// <summary>
    /// The Evaluation_e_ResultLogic class provides business logic related to management of Evaluation_e_Result entities.
    /// </summary>
    public class Evaluation_e_ResultLogic
    {
        /// <summary>
        /// The data access object used to for data exchange.
        /// </summary>
        private static readonly Evaluation_e_ResultDataAccess evaluation_e_ResultDal = new Evaluation_e_ResultDataAccess();

        /// <summary>
        /// Adds an Evaluation_e_Result instance to the persistant store.
        /// </summary>
        /// <param name="evaluation_e_Result">A Evaluation_e_Result instance to add to the data store.</param>
        public void Add(Evaluation_e_Result evaluation_e_Result)
        {
            // This adds straight through the data layer, with no checks at this level.
            evaluation_e_ResultDal.Add(evaluation_e_Result);
        }

        /// <summary>
        /// Removes an Evaluation_e_Result instance with the specified ResultID from the persistant store.
        /// </summary>
        /// <param name="resultID">The ResultID of the Evaluation_e_Result instance to remove.</param>
        /// <exception cref="Evaluation_e_ResultRemoveException"><paramref name="resultID"/> doesn't exists or it is
        /// being referenced by another entity.</exception>
        public void Remove(int resultID)
        {
            evaluation_e_ResultDal.Remove(resultID);
        }

        /// <summary>
        /// Removes given Evaluation_e_Result instance from the persistant store.
        /// </summary>
        /// <param name="evaluation_e_Result">The Evaluation_e_Result instance to remove.</param>
        /// <exception cref="Evaluation_e_ResultRemoveException">The Evaluation_e_Result doesn't exists or it is
        /// being referenced by another entity.</exception>
        public void Remove(Evaluation_e_Result evaluation_e_Result)
        {
            // Only ResultID is read from the entity, so a null argument throws
            // NullReferenceException.
            Remove(evaluation_e_Result.ResultID);
        }

        /// <summary>
        /// 移除一组Evaluation_e_Result实例。移除操作是事务化的。要么全部成功，要么全部失败。
        /// </summary>
        /// <param name="evaluation_e_Results">要移除的Evaluation_e_Resul实例列表</param>
        public void Remove(List<Evaluation_e_Result> evaluation_e_Results)
        {
            // If any Remove throws, the scope is disposed without Complete and the ambient
            // transaction rolls back the earlier removals. An empty list commits nothing.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach (Evaluation_e_Result item in evaluation_e_Results)
                {
                    Remove(item);
                }
                // Complete must stay after the loop. Calling it earlier would commit a partial
                // batch if a later item fails.
                scope.Complete();
            }
        }

        /// <summary>
        /// Saves an Evaluation_e_Result instance to the persistant store.
        /// </summary>
        /// <param name="evaluation_e_Result">A Evaluation_e_Result instance to save to the DataStore.</param>
        public void Save(Evaluation_e_Result evaluation_e_Result)
        {
            evaluation_e_ResultDal.Save(evaluation_e_Result);
        }

        /// <summary>
        /// Returns a Evaluation_e_Result instance with specified ResultID.
        /// </summary>
        /// <param name="resultID">The ResultID of the of the Evaluation_e_Result instance to return.</param>
        public Evaluation_e_Result GetById(int resultID)
        {
            Evaluation_e_Result evaluation_e_Result = evaluation_e_ResultDal.GetById(resultID);
            // A missing row becomes a not-found exception, so callers never receive null from this
            // method.
            if (evaluation_e_Result == null)
            {
                throw new Evaluation_e_ResultNotFoundException(resultID);
            }
            return evaluation_e_Result;
        }

        /// <summary>
        /// 获得所有Evaluation_e_Result实例
        /// </summary>
        /// <returns>要获得的Evaluation_e_Result实例列表</returns>
        public List<Evaluation_e_Result> GetAll()
        {
            return evaluation_e_ResultDal.GetAll();
        }

        /// <summary>
        /// 获得Evaluation_e_Result的一个项目列表，该列表检索出来后可以被排序，并且是分页的。
        /// </summary>
        /// <param name="startRowIndex">要检索的第一个项目的开始位置</param>
        /// <param name="maximumRows">列表中将要包含的项目数量</param>
        /// <param name="sortExpression">要如何排序项目</param>
        /// <param name="totalRecords">返回后，包含通过specified Criteria符合所有项目的数量，并且有无限制条件。</param>
        /// <returns>Evaluation_e_Result实例的一个列表，该列表符合参数中指定的条件</returns>
        public List<Evaluation_e_Result> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // totalRecords is filled by the data layer with the count of all matching rows, not
            // just this page.
            return evaluation_e_ResultDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
        /// <summary>
        /// 根据学生信息赋值客观题答案
        /// </summary>
        /// <param name="courseID"></param>
        /// <param name="coursewareID"></param>
        /// <param name="plateID"></param>
        /// <param name="studentCode"></param>
        /// <returns></returns>
        public List<Evaluation_e_Result> GetByStudentCw(int courseID, int coursewareID, int plateID, string studentCode)
        {
            return evaluation_e_ResultDal.GetByStudentCw(courseID, coursewareID, plateID, studentCode);
        }       
        /// <summary>
        /// 添加作答结果
        /// </summary>
        /// <param name="StudentCode"></param>
        /// <param name="UniversityCode"></param>
        /// <param name="CourseID"></param>
        /// <param name="CoursewareID"></param>
        /// <param name="PlateID"></param>
        /// <param name="ResultIDItemIDScore"></param>
        /// <param name="ResultSubID"></param>
        /// <param name="Remark"></param>
        public void AddResult(string StudentCode, string UniversityCode, int CourseID, int CoursewareID, int PlateID,string ResultIDItemIDScore, int ResultSubID, string Remark)
        {
            // The input is comma-separated entries. Each entry is underscore-separated with at
            // least five fields, where fields 2, 3 and 4 are ItemID, ResultID and Score. For
            // example, "a_b_7_0_5,a_b_8_12_3" means item 7 is new with score 5, and result 12 gets
            // score 3.
            string[] entries = ResultIDItemIDScore.Split(',');

            string[] temp = new string[5];
            int ResultID = 0;
            int ItemID = 0;
            int Score = 0;
            string addItemIDs = string.Empty;
            string addScores = string.Empty;
            string saveResultIDs = string.Empty;
            for (int i = 0; i < entries.Length; i++)
            {
                temp.Initialize();
                // Fewer than five fields throws IndexOutOfRangeException, and a non-numeric field
                // throws FormatException, before any data is written.
                temp = entries[i].ToString().Split('_');

                ItemID = int.Parse(temp[2].ToString());
                ResultID = int.Parse(temp[3].ToString());
                Score = int.Parse(temp[4].ToString());

                // The first entry starts each list without a leading separator, while later
                // entries are appended with one.
                if (i > 0)
                {
                    // A ResultID of 0 marks a new result that still needs to be added.
                    if (ResultID == 0)
                    {
                        addItemIDs += (addItemIDs.Length > 0 ? "," : "") + ItemID.ToString();
                        addScores += (addScores.Length > 0 ? "," : "") + Score.ToString();
                    }
                    else
                    {
                        // Update fragments are joined with "_". The example above yields " Score =
                        // 3 where ResultID=12 ".
                        saveResultIDs += (saveResultIDs.Length > 0 ? "_" : "") + string.Format(" Score = {0} where ResultID={1} ", Score.ToString(), ResultID.ToString());
                    }
                }
                else
                {
                    if (ResultID == 0)
                    {
                        addItemIDs = ItemID.ToString();
                        addScores = Score.ToString();
                    }
                    else
                    {
                        saveResultIDs = string.Format(" Score = {0} where ResultID={1} ", Score.ToString(), ResultID.ToString());
                    }
                }
            }
            // The add lists go to AddList when any entry is new or no entry is an update, and the
            // update fragments go to SaveList when any entry carried a nonzero ResultID.
            if (!string.IsNullOrEmpty(addItemIDs) || string.IsNullOrEmpty(saveResultIDs))
            {
                evaluation_e_ResultDal.AddList(StudentCode, UniversityCode, CourseID, CoursewareID, PlateID, addItemIDs, addScores, Remark);
            }
            if (!string.IsNullOrEmpty(saveResultIDs))
            {
                evaluation_e_ResultDal.SaveList(saveResultIDs,ResultSubID, Remark);
            }
        }

        /// <summary>
        /// 获取测验显示
        /// </summary>
        /// <param name="CourseID"></param>
        /// <param name="CoursewareID"></param>
        /// <param name="PlateID"></param>
        /// <returns></returns>
        public DataTable GetResultShow(int CourseID, int CoursewareID, int PlateID)
        {
            // The DataTable shape is decided by the data layer for this course, courseware and
            // plate.
            return evaluation_e_ResultDal.GetResultShow(CourseID, CoursewareID, PlateID);
        }

    }
}
