/*
 * Holds one row that pairs an article ID with an LcenterCode string and a creation time, plus its
 * own SendObjectID. Callers build it with all four values, or with the three-argument constructor
 * that leaves out the ID, and then read or change each value through a matching property.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.ArticlePublish
{
	/// <summary>
	/// Gp_e_SendObject_LCenter实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    [Serializable]
    public class Gp_e_SendObject_LCenter
    {
        #region Model
        /// <summary>
        /// Stays 0 when the three-argument constructor is used, and only changes once SendObjectID
        /// is assigned.
        /// </summary>
        private int sendObjectIDField;
        private int articleIDField;
        private string lcenterCodeField;
        private DateTime createTimeField;
		/// <summary>
		/// Gp_e_SendObject_LCenter
		/// </summary>
		public Gp_e_SendObject_LCenter()
		{}
		#region Model
		/// <summary>
		/// Copies all four values straight into the fields with no null or range checks, so a null
		/// LcenterCode is kept as null.
		/// </summary>
		public Gp_e_SendObject_LCenter(
			int sendObjectID,
			int articleID,
			string lcenterCode,
			DateTime createTime
		)
		{
			this.sendObjectIDField=sendObjectID;
			this.articleIDField=articleID;
			this.lcenterCodeField=lcenterCode;
			this.createTimeField=createTime;
        }
        /// <summary>
        /// 无主键构造函数
        /// </summary>
        public Gp_e_SendObject_LCenter(
            int articleID,
            string lcenterCode,
            DateTime createTime
        )
        {
            this.articleIDField = articleID;
            this.lcenterCodeField = lcenterCode;
            this.createTimeField = createTime;
        }
		public int SendObjectID
		{
			set{ this.sendObjectIDField=value;}
			get{return this.sendObjectIDField;}
		}
		public int ArticleID
		{
			set{ this.articleIDField=value;}
			get{return this.articleIDField;}
		}
		public string LcenterCode
		{
			set{ this.lcenterCodeField=value;}
			get{return this.lcenterCodeField;}
		}
		public DateTime CreateTime
		{
			set{ this.createTimeField=value;}
			get{return this.createTimeField;}
		}
		#endregion Model
        #endregion Model
    }
}
