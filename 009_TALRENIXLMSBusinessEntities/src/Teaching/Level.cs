/*
 * Holds one education level as a serializable record: an int ID, a level name and the string code
 * of the university it belongs to.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Teaching
{
    /// <summary>
    /// 层次
    /// </summary>
    [Serializable]
    public class Level
    {
        #region 字段
        private int levelIDField;

        private string levelNameField;

        /// <summary>
        /// The university is referenced by a string code rather than an int ID, and the code is not
        /// validated.
        /// </summary>
        private string universityCodeField;
        #endregion
        /// 构造函数
        public Level() { }
        /// 构造函数
        public Level(int levelID, string levelName, string universityCode)
        {
            // Arguments are stored unchanged; the empty constructor leaves LevelID at 0 and both
            // strings null.
            this.levelIDField = levelID;
            this.levelNameField = levelName;
            this.universityCodeField = universityCode;
        }

        #region 属性
        /// <summary>
        /// 层次ID
        /// </summary>
        public int LevelID
        {
            get { return this.levelIDField; }
            set { this.levelIDField = value; }
        }

        /// <summary>
        /// 层次
        /// </summary>
        public string LevelName
        {
            get { return this.levelNameField; }
            set { this.levelNameField = value; }
        }

        /// <summary>
        /// 高校代码
        /// </summary>
        public string UniversityCode
        {
            get { return this.universityCodeField; }
            set { this.universityCodeField = value; }
        }
        #endregion
    }
}
