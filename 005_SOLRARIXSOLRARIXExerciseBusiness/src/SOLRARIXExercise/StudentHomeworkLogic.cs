/*
 * Reads a student's homework in a course, filtered by exercise type, paper mode and homework
 * state, either as an entity list or as a DataSet. Both methods pass their arguments unchanged to
 * a shared data access object, with no checks, logging or per-instance state, so any instance
 * serves any call.
 */
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.LorriTroFactories.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data;

namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise
{
    public class StudentHomeworkLogic
    {
        /// <summary>
        /// Created once on first use of the type and shared by all instances.
        /// </summary>
        private static readonly IStudentHomeworkDataAccess studentHomeworkDal = DataAccessFactory.CreateStudentHomework();

        public System.Collections.Generic.List<StudentHomework> GetStudentHomework(int courseId,
                                                                        string studentCode,
                                                                        int exerciseType,
                                                                        int paperMode,
                                                                        int homeworkState)
        {

            // The filters go through exactly as received; nothing is defaulted or validated here.
            return studentHomeworkDal.GetStudentHomework(
                                                   courseId,
                                                   studentCode,
                                                   exerciseType,
                                                   paperMode,
                                                   homeworkState);

        }
        /// <summary>
        /// Identifies the student by openStudentCardNo instead of studentCode, and returns the
        /// DataSet itself rather than entities.
        /// </summary>
        public DataSet GetStudentHomeworkDs(int courseId,
                                                                       string openStudentCardNo,
                                                                       int exerciseType,
                                                                       int paperMode,
                                                                       int homeworkState)
        {

            return studentHomeworkDal.GetStudentHomeworkDs(
                                       courseId,
                                       openStudentCardNo,
                                       exerciseType,
                                       paperMode,
                                       homeworkState);

        }
    }
}
