/*
 * Declares two queries for a student's homework under the same filters, one returning entity
 * objects and one a DataSet.
 */
using System.Collections.Generic;
using System.Data;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;

namespace SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise
{
    /// <summary>
    /// 学生作业列表数据访问接口
    /// </summary>
    public interface IStudentHomeworkDataAccess
    {
        List<StudentHomework> GetStudentHomework(int courseId, string studentCode, int exerciseType, int paperMode, int homeworkState);

        /// <summary>
        /// Identifies the student by openStudentCardNo rather than studentCode.
        /// </summary>
        DataSet GetStudentHomeworkDs(int courseId, string openStudentCardNo, int exerciseType, int paperMode, int homeworkState);
    }
}
