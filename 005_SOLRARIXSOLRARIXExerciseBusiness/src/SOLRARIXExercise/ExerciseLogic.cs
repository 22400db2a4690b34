/*
 * Business layer for exercises that forwards each call to one data-access object made by the
 * factory and shared by every instance, adding a log entry after each write. The two id lookups
 * suit different callers: GetById for code that treats absence as an error, GetExerciseById for
 * code that checks for null itself.
 */
using System;
using System.Collections.Generic;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Exceptions;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Logging;
using SOLRARIX.LorriTroFactories.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.Logging;

namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise
{
    /// <summary>
    /// 作业单业务逻辑；every write goes to the data layer first and is logged only if that call
    /// does not throw.
    /// </summary>
    public class ExerciseLogic
    {
        #region Fields
        /// <summary>
        /// Static and readonly, so the factory is called once and every ExerciseLogic instance
        /// shares the result.
        /// </summary>
        private static readonly IExerciseDataAccess exerciseDal = DataAccessFactory.CreateExercise();
        #endregion

        /// <summary>
        /// 作业类型，值与Exercise.ExerciseType相同
        /// </summary>
        public enum ExerciseType
        {
            /// <summary>
            /// 作业
            /// </summary>
            Homework = 2
        }

        #region Public Methods
        public void Add(Exercise exercise)
        {
            exerciseDal.Add(exercise);
            // Logs the whole entity, whereas Remove and RemoveLogic log only the id.
            ExerciseLog.WriteLog(exercise, LogEventEnum.ExerciseAdd);
        }

        public void Save(Exercise exercise)
        {
            exerciseDal.Save(exercise);
            // Save logs ExerciseSave, a separate event from ExerciseAdd, so inserts and updates
            // can be told apart in the log.
            ExerciseLog.WriteLog(exercise, LogEventEnum.ExerciseSave);
        }

        /// <summary>
        /// 删除作业单记录
        /// </summary>
        public void Remove(Guid exerciseId)
        {
            exerciseDal.Remove(exerciseId);
            // Only the id is logged, since no entity is loaded before the delete.
            ExerciseLog.WriteLog(exerciseId, LogEventEnum.ExerciseRemove);
        }

        /// <summary>
        /// 逻辑删除（只作删除标记），与Remove记同一事件
        /// </summary>
        public void RemoveLogic(Guid exerciseId)
        {
            exerciseDal.RemoveLogic(exerciseId);
            ExerciseLog.WriteLog(exerciseId, LogEventEnum.ExerciseRemove);
        }

        /// <summary>
        /// Throws ExerciseNotFoundException instead of returning null.
        /// </summary>
        public Exercise GetById(Guid exerciseId)
        {
            Exercise result = exerciseDal.GetById(exerciseId);
            if (result == null)
            {
                // Callers that expect a missing exercise should use GetExerciseById instead and
                // test for null.
                throw new ExerciseNotFoundException(exerciseId);
            }
            return result;
        }

        public Exercise GetExerciseById(Guid exerciseId)
        {
            return exerciseDal.GetById(exerciseId);
        }

        /// <summary>
        /// 获取学员未访问的试卷列表
        /// </summary>
        public List<Exercise> GetStudentNotVisitedList(string studentCode)
        {
            // No check of studentCode is made here; the value goes straight to the data layer.
            return exerciseDal.GetStudentNotVisitedList(studentCode);
        }
        #endregion
    }
}
