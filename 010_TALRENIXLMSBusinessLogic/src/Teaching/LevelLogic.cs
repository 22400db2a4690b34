/*
 * Looks up education levels by ID, first in the level cache and then, on a miss, in the SQL Server
 * data layer. A level found in the database is added to the cache. GetNameById builds on the same
 * lookup, so it shares the caching and the exception.
 */
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.DataAccess.SQLServer.Teaching;
using TALRENIX.LMS.BusinessLogic.Teaching.Caching;
using TALRENIX.LMS.BusinessLogic.Teaching.Exceptions;

namespace TALRENIX.LMS.BusinessLogic.Teaching
{
    /// <summary>
    /// 层次管理业务逻辑类。
    /// </summary>
    /// <FileName>LevelLogic.cs</FileName>
    public class LevelLogic
    {
        #region static fields
        private static readonly LevelDataAccess levelDal = new LevelDataAccess();
        #endregion

        #region methods
        /// <summary>
        /// 根据层次编号获取层次（先取缓存）。
        /// </summary>
        /// <param name="levelID">层次编号</param>
        /// <returns>层次信息实体。</returns>
        public Level GetById(int levelID)
        {
            Level level = LevelCache.GetLevel(levelID);

            // Results that are not found are never cached, so each lookup of a missing ID reaches
            // the database and throws again.
            if (level == null)
            {
                level = levelDal.GetById(levelID);
                if (level == null)
                {
                    // This throws instead of returning null, so GetNameById can read LevelName
                    // without a null check.
                    throw new LevelNotFoundException(levelID);
                }

                LevelCache.AddLevel(levelID, level);
            }

            return level;
        }

        /// <summary>
        /// 根据层次编号获取层次名称。
        /// </summary>
        /// <param name="levelID">层次编号</param>
        /// <returns>层次名称。</returns>
        public string GetNameById(int levelID)
        {
            return GetById(levelID).LevelName;
        }
        #endregion
    }
}
