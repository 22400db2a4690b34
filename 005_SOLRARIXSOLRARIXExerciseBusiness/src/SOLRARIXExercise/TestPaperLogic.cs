/*
 * Business layer for test papers that forwards each call to one factory-made data-access object
 * shared by every instance; unlike ExerciseLogic, it writes no log entries. Papers are addressed
 * by the pair of paper id and exercise id, so every single-paper call takes both, and removal
 * works either on all papers of an exercise or on a given list.
 */
using System;
using System.Collections.Generic;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Exceptions;
using SOLRARIX.LorriTroFactories.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;

namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise
{
    /// <summary>
    /// 测试卷业务逻辑，一个作业单下有一份或多份测试卷
    /// </summary>
    public class TestPaperLogic
    {
        #region Fields
        /// <summary>
        /// Static and readonly: the factory is called once and every TestPaperLogic instance shares
        /// the result.
        /// </summary>
        private static readonly ITestPaperDataAccess testPaperDal = DataAccessFactory.CreateTestPaper();
        #endregion

        #region Public Methods
        /// <summary>
        /// 批量添加，全部成功或全部不添加
        /// </summary>
        public void Add(List<TestPaper> testPapers)
        {
            // The list goes to the data layer as is; no null or empty check is made here.
            testPaperDal.Add(testPapers);
        }

        /// <summary>
        /// 删除该作业单下所有的测试卷
        /// </summary>
        public void Remove(Guid exerciseId)
        {
            testPaperDal.Remove(exerciseId);
        }

        /// <summary>
        /// Each paper is deleted one at a time; if one fails, the earlier ones stay deleted.
        /// </summary>
        public void Remove(List<TestPaper> testPapers)
        {
            foreach (TestPaper testPaper in testPapers)
            {
                // Each entity supplies both ids, since the data layer deletes by the pair.
                testPaperDal.Remove(testPaper.TestPaperId, testPaper.ExerciseId);
            }
        }

        /// <summary>
        /// Throws TestPaperNotFoundException instead of returning null.
        /// </summary>
        public TestPaper GetById(Guid testPaperId, Guid exerciseId)
        {
            TestPaper result = testPaperDal.GetById(testPaperId, exerciseId);
            if (result == null)
            {
                throw new TestPaperNotFoundException(testPaperId, exerciseId);
            }
            return result;
        }

        public TestPaper GetTestPaperById(Guid testPaperId, Guid exerciseId)
        {
            // Returns null when the pair matches no paper, for callers that test for absence
            // themselves.
            return testPaperDal.GetById(testPaperId, exerciseId);
        }

        /// <summary>
        /// 随机取该作业单下的一份试卷（不含exceptTestPaperIds中的试卷）；没有可选的试卷时抛出
        /// RandomTestPaperNotFoundException。
        /// </summary>
        public TestPaper GetRandomTestpaperByExerciseId(Guid exerciseId, string exceptTestPaperIds)
        {
            TestPaper result = testPaperDal.GetRandomTestpaperByExerciseId(exerciseId, exceptTestPaperIds);
            if (result == null)
            {
                throw new RandomTestPaperNotFoundException(exerciseId, exceptTestPaperIds);
            }
            return result;
        }

        /// <summary>
        /// 该作业单下所有试卷，totalRecords为试卷数
        /// </summary>
        public List<TestPaper> GetPaperListByExerciseID(Guid exerciseID, out int totalRecords)
        {
            // Passed through with out, so the count comes straight from the data layer.
            return testPaperDal.GetPaperListByExerciseID(exerciseID, out totalRecords);
        }
        #endregion
    }
}
