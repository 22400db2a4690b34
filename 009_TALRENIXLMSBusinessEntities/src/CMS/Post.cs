/*
 * Holds one post: its title, body, cover image URL, summary, catalog and department IDs, the
 * people and times of creation, audit and publishing, a begin and end time, a status, an order and
 * a type. Values enter either through the 22-argument constructor or through the property setters.
 * Each property reads or writes its own private field with no validation or conversion.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CMS
{
    /// <summary>
    /// [Serializable] makes runtime serialization write the private fields by name, so renaming a
    /// field such as postSummarylField or postConentField changes the serialized form even though
    /// the public property names stay the same.
    /// </summary>
    [Serializable]
    public class Post
    {
        #region 构造函数
        /// <summary>
        /// Leaves every int at 0, every DateTime at DateTime.MinValue and every string at null, so
        /// code reading a Post built this way must handle null text and MinValue dates.
        /// </summary>
        public Post() 
        {
            
        }
        
        /// <summary>
        /// 实例化信息编辑实体
        /// </summary>
        public Post(int postID, string postConent, string creator, DateTime createTime, string auditor, string postTitle, DateTime auditTime, DateTime publishTime, string publisher, DateTime beginTime, DateTime endTime, int status, string creatorName, string auditorName, string publisherName, string remark, int catalogID, int departmentID,string imageUrl,string summary,int order, int postType)
        {
            // Arguments are positional, and their order differs from the field order below:
            // postTitle comes after auditor, and imageUrl, summary, order and postType come last.
            // Many neighbouring parameters share a type, so a swapped pair still compiles and
            // lands in the wrong fields, for example auditTime passed where publishTime is
            // expected.
            this.postIDField = postID;
            this.postConentField = postConent;
            this.creatorField = creator;
            this.createTimeField = createTime;
            this.auditorField = auditor;
            this.postTitleField = postTitle;
            this.auditTimeField = auditTime;
            this.publishTimeField = publishTime;
            this.publisherField = publisher;
            this.beginTimeField = beginTime;
            this.endTimeField = endTime;
            this.statusField = status;
            this.creatorNameField = creatorName;
            this.auditorNameField = auditorName;
            this.publisherNameField = publisherName;
            this.remarkField = remark;
            this.catalogIDField = catalogID;
            this.departmentIDField = departmentID;

            // These last four assignments are independent of the ones above, so their order here
            // has no effect on the result.
            this.postImageUrlField = imageUrl;
            this.postSummarylField = summary;
            postOrderField = order;
            postTypeField = postType;
        }
        #endregion

        //信息编辑ID
        private int postIDField;
        //封面图片URL
        private string postImageUrlField;
        //摘要
        private string postSummarylField;
        //信息内容
        private string postConentField;
        //创建人
        private string creatorField;
        //创建时间
        private DateTime createTimeField;
        //审核人
        private string auditorField;
        //标题
        private string postTitleField;
        //审核时间
        private DateTime auditTimeField;
        //发布时间
        private DateTime publishTimeField;
        //发布人
        private string publisherField;
        //开始时间
        private DateTime beginTimeField;
        //结束时间
        private DateTime endTimeField;
        //状态
        private int statusField;
        //排序
        private int postOrderField;
        //信息类型
        private int postTypeField;
        //创建人姓名
        private string creatorNameField;
        //审核人姓名
        private string auditorNameField;
        //发布人姓名
        private string publisherNameField;
        //备注
        private string remarkField;
        //栏目ID
        private int catalogIDField;
        //部门ID
        private int departmentIDField;


        #region 属性
        /// <summary>
        /// 信息编辑ID
        /// </summary>
        public int PostID
        {
            get { return this.postIDField; }
            set { this.postIDField = value; }
        }

        /// <summary>
        ///封面图片URL
        /// </summary>
        public string ImageUrl
        {
            // ImageUrl and Summary are stored as given; nothing here checks that the URL is well
            // formed or that the summary is shorter than PostConent.
            get { return postImageUrlField; }
            set { this.postImageUrlField = value; }
        }

        /// <summary>
        ///摘要
        /// </summary>
        public string Summary
        {
            get { return postSummarylField; }
            set { this.postSummarylField = value; }
        }

        /// <summary>
        /// 信息内容
        /// </summary>
        public string PostConent
        {
            get { return this.postConentField; }
            set { this.postConentField = value; }
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator
        {
            get { return this.creatorField; }
            set { this.creatorField = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            // CreateTime, AuditTime and PublishTime are independent values with no enforced order
            // among them, and one that was never set reads as DateTime.MinValue.
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }

        /// <summary>
        /// 审核人
        /// </summary>
        public string Auditor
        {
            get { return this.auditorField; }
            set { this.auditorField = value; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string PostTitle
        {
            get { return this.postTitleField; }
            set { this.postTitleField = value; }
        }

        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime AuditTime
        {
            get { return this.auditTimeField; }
            set { this.auditTimeField = value; }
        }

        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime PublishTime
        {
            get { return this.publishTimeField; }
            set { this.publishTimeField = value; }
        }

        /// <summary>
        /// 发布人
        /// </summary>
        public string Publisher
        {
            get { return this.publisherField; }
            set { this.publisherField = value; }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime BeginTime
        {
            // BeginTime and EndTime are stored separately with no check that BeginTime precedes
            // EndTime; any such rule belongs to the code that fills them.
            get { return this.beginTimeField; }
            set { this.beginTimeField = value; }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime
        {
            get { return this.endTimeField; }
            set { this.endTimeField = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            // Status, Order and PostType are raw ints with no mapping in this class; their meaning
            // comes from the code that writes and reads them.
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        ///<summary>
		///排序
        ///</summary>
		public int Order
		{ 
		   get{return postOrderField;}
		   set{postOrderField = value;}
		}
        
        ///<summary>
		        ///信息类型
        ///</summary>
		public int PostType
		{ 
		    get{return postTypeField;}
		    set{postTypeField = value;}
		}
		
        ///<summary>
		///创建人姓名
        ///</summary>
		public string CreatorName
		{ 
		   // Creator, Auditor and Publisher are kept apart from CreatorName, AuditorName and
		   // PublisherName, and nothing here keeps each pair in step, so setting one does not
		   // update the other.
		   get{return creatorNameField;}
		   set{creatorNameField = value;}
		}
		
        ///<summary>
		///审核人姓名
        ///</summary>
		public string AuditorName
		{ 
		   get{return auditorNameField;}
		   set{auditorNameField = value;}
		}
		
        ///<summary>
		///发布人姓名
        ///</summary>
		public string PublisherName
		{ 
		   get{return publisherNameField;}
		   set{publisherNameField = value;}
		}
		
        ///<summary>
		///备注
        ///</summary>
		public string Remark
		{ 
		   get{return remarkField;}
		   set{remarkField = value;}
		}
		
        ///<summary>
		///栏目ID
        ///</summary>
		public int CatalogID
		{ 
		   // CatalogID and DepartmentID read as 0 when the parameterless constructor is used.
		   get{return catalogIDField;}
		   set{catalogIDField = value;}
		}
		
        ///<summary>
		///部门ID
        ///</summary>
		public int DepartmentID
		{ 
		   get{return departmentIDField;}
		   set{departmentIDField = value;}
		}
        #endregion
    }
}
