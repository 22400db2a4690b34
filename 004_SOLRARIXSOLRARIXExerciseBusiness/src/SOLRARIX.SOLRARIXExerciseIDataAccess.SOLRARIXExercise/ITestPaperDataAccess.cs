/*
 * Declares storage operations for test papers, which are addressed by the pair of paper id and
 * exercise id rather than by the paper id alone.
 */
using System;
using System.Collections.Generic;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;

namespace SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise
{
    /// <summary>
    /// 测试卷数据访问接口；查询没有找到时返回null
    /// </summary>
    public interface ITestPaperDataAccess
    {
        /// <summary>
        /// 批量添加，在一个事务中
        /// </summary>
        void Add(List<TestPaper> list_TestPaper);

        void Remove(Guid testPaperId, Guid exerciseId);

        /// <summary>
        /// 根据练习Id删除该练习下所有的测试卷
        /// </summary>
        void Remove(Guid exerciseId);

        TestPaper GetById(Guid testPaperId, Guid exerciseId);

        /// <summary>
        /// exceptTestPaperIds is a single string; how it lists the ids to skip is decided by the
        /// implementation.
        /// </summary>
        TestPaper GetRandomTestpaperByExerciseId(Guid exerciseId, string exceptTestPaperIds);

        List<TestPaper> GetPaperListByExerciseID(Guid exerciseID, out int totalRecords);
    }
}
