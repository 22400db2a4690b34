/*
 * Lists a teacher's exercises in a course, page by page. GetExerciseListByTeacher stores the total
 * matching count from the query's out parameter in the instance. GetRowCount returns only that
 * number, so the count is right only after a list call on the same instance.
 */
using System.Collections.Generic;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.LorriTroFactories.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;


namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXTeacherExercise
{
    public class TeacherExerciseLogic
    {
        /// <summary>
        /// Shared by all instances; the only per-instance state is totalRecords.
        /// </summary>
        private static readonly ITeacherExerciseDataAccess teacherExerciseDal = DataAccessFactory.CreateTeacherExercise();
        private int totalRecords;

        public List<TeacherExercise> GetExerciseListByTeacher(int courseId, int teacherId, int exerciseType,
                                                              int paperMode, int startRowIndex, int maximumRows,
                                                              string sortExpression, string criteria)
        {
            return teacherExerciseDal.GetExerciseListByTeacher(courseId, teacherId, exerciseType, paperMode, startRowIndex,
                                                            maximumRows, sortExpression, criteria, out totalRecords);
        }

        public int GetRowCount(int courseId, int teacherId, int exerciseType, int paperMode, int startRowIndex,
                               int maximumRows, string sortExpression, string criteria)
        {
            // The arguments are ignored; before any list call on this instance the result is 0.
            return totalRecords;
        }
    }
}
