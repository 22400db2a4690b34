/*
 * Declares storage operations for student homework: writes, a submit step whose kind is given by a
 * HomeworkOperationEnum, timeout updates, lookups by id, teacher, student and exercise, and a
 * paged query.
 */
using System;
using System.Collections.Generic;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;

namespace SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise
{
    /// <summary>
    /// 学生作业数据访问接口；查询没有找到时返回null
    /// </summary>
    public interface IHomeworkDataAccess
    {
        void Add(Homework homework);

        void Submit(HomeworkOperationEnum homeworkOperation, Homework homework);

        void Remove(Guid homeworkId);

        void Save(Homework homework);

        void UpdateTimeOut(Guid homeworkID, int timeOuts);

        Homework GetById(Guid homeworkId);

        Homework GetByHomeworkIdAndTeacherId(Guid homeworkId, int teacherId);

        Homework GetLastHomeworkByStudentCodeAndExerciseId(string studentCode, Guid exerciseId);

        List<Homework> GetHomeworkListOfTheExercise(Guid exerciseID);

        /// <summary>
        /// totalRecords returns the count across all pages, not the size of the returned page.
        /// </summary>
        List<Homework> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords);
    }
}
