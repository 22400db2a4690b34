/*
 * Pages the student records of an exercise through a shared data access object. GetPagedList
 * stores the total row count from the query's out parameter in the instance. GetRowCount only
 * returns that stored number, so both calls must run on the same instance, with the list call
 * first.
 */
using System.Collections.Generic;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.LorriTroFactories.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;

namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise
{
    public class ExerciseStudentLogic
    {
        private static readonly IExerciseStudentDataAccess exerciseStudentDal = DataAccessFactory.CreateExerciseStudent();
        private  int totalRecords;

        #region 分页中使用到的方法

        public List<ExerciseStudent> GetPagedList(int courseId, System.Guid exerciseId, string lcenterName,int studentInfoType, string studentInfo, int homeworkState, int startRowIndex, int maximumRows, string sortExpression,int TeacherID)
        {
            return exerciseStudentDal.GetPagedList(courseId, exerciseId, lcenterName, studentInfoType, studentInfo, homeworkState, startRowIndex, maximumRows, sortExpression, TeacherID, out totalRecords);
        }
        
        /// <summary>
        /// Every parameter is ignored; before any GetPagedList call on this instance the result is
        /// 0.
        /// </summary>
        public int GetRowCount(int courseId, System.Guid exerciseId, string lcenterName,int studentInfoType, string studentInfo, int homeworkState, int startRowIndex, int maximumRows, string sortExpression, int TeacherID)
        {
            return totalRecords;
        }
        #endregion
    }
}
