using System.Collections.Generic;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;

namespace SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise
{
    /// <summary>
    /// 教师测试每日一练数据访问接口
    /// </summary>
    public interface ITeacherExerciseDataAccess
    {
        /// <summary>
        /// 按课程获取考试、每日一练信息，totalRecords为总记录数
        /// </summary>
        List<TeacherExercise> GetExerciseListByTeacher(int courseId, int teacherId, int exerciseType, int paperMode, int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords);
    }
}
