/*
 * Carries one record that ties a UserID and a SentObjectID to a time and a user-type string, under
 * its own ArticleClickID. Values go in through the five-argument constructor or the setters and
 * come back unchanged through the getters.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.ArticlePublish
{
	/// <summary>
	/// Tb_r_InfoClickRecord实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    [Serializable]
    public class Tb_r_InfoClickRecord
    {

        #region Model
        private int articleClickIDField;
        private int userIDField;
        private int sentObjectIDField;
        private DateTime createTimeField;
        private string userTypeField;
        /// <summary>
		/// Tb_r_InfoClickRecord
		/// </summary>
		public Tb_r_InfoClickRecord()
		{}
		#region Model
		/// <summary>
		/// No overload leaves out the ID, so a caller using this constructor has to pass
		/// ArticleClickID even before one exists.
		/// </summary>
		public Tb_r_InfoClickRecord(
			int articleClickID,
			int userID,
			int sentObjectID,
			DateTime createTime, string UserType
		)
		{
			this.articleClickIDField=articleClickID;
			this.userIDField=userID;
			this.sentObjectIDField=sentObjectID;
			this.createTimeField=createTime;
            // The parameter is capitalised like the property it fills, unlike the camelCase
            // parameters before it.
            this.userTypeField = UserType;
        }
		public int ArticleClickID
		{
			set{ this.articleClickIDField=value;}
			get{return this.articleClickIDField;}
		}
		public int UserID
		{
			set{ this.userIDField=value;}
			get{return this.userIDField;}
		}
		public int SentObjectID
		{
			set{ this.sentObjectIDField=value;}
			get{return this.sentObjectIDField;}
		}
		public DateTime CreateTime
		{
			set{ this.createTimeField=value;}
			get{return this.createTimeField;}
		}

        public string UserType
        {
            set { this.userTypeField = value; }
            get { return this.userTypeField; }
        }
        #endregion Model
        #endregion Model

    }
}
