using System.Collections.Generic;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;

namespace SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise
{
    /// <summary>
    /// 试卷所属班级学生作业信息访问接口
    /// </summary>
    public interface IExerciseStudentDataAccess
    {
        /// <summary>
        /// 分页获得试卷所属班级学生作业信息列表，totalRecords为总记录数
        /// </summary>
        List<ExerciseStudent> GetPagedList(int courseId, System.Guid exerciseId, string lcenterName, int studentInfoType, string studentInfo, int homeworkState, int startRowIndex, int maximumRows, string sortExpression, int TeacherID, out int totalRecords);
    }
}
