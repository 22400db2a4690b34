/*
 * Declares the data-layer operations for exercises keyed by Guid: add, save, physical and marked
 * deletion, lookup by id, and the list a student has not yet visited.
 */
using System;
using System.Collections.Generic;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;

namespace SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise
{
    /// <summary>
    /// 作业单数据访问接口
    /// </summary>
    public interface IExerciseDataAccess
    {
        void Add(Exercise exercise);

        /// <summary>
        /// Removes the record itself, unlike RemoveLogic.
        /// </summary>
        void Remove(Guid exerciseId);

        /// <summary>
        /// 逻辑删除，只标记删除
        /// </summary>
        void RemoveLogic(Guid exerciseId);

        void Save(Exercise exercise);

        /// <summary>
        /// 没有找到时返回null
        /// </summary>
        Exercise GetById(Guid exerciseId);

        /// <summary>
        /// 获取学员未访问的试卷列表
        /// </summary>
        List<Exercise> GetStudentNotVisitedList(string studentCode);
    }
}
