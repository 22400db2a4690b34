/*
 * Plain property bag for one attachment tied to an order. It carries the order's base info object
 * and its ID, alongside the file's type, name, status and content as Base64 text. Every property
 * stores and returns its value with no checks.
 */
using TALRENIX.LMS.BusinessEntities.NetSignUp;

namespace TALRENIX.LMS.BusinessEntities.NetworkRegistration
{
    public class AttachmentInfo
    {
        public AttachmentInfo()
        {
        }

        /// <summary>
        /// Holds the OrderBaseInfo object as given; the property returns that same reference.
        /// </summary>
        private OrderBaseInfo _OrderBaseInfo;
        /// <summary>
        /// 用户基本信息
        /// </summary>
        public OrderBaseInfo OrderBaseInfo
        {
            get { return _OrderBaseInfo; }
            set { _OrderBaseInfo = value; }
        }
        /// <summary>
        /// 订单ID
        /// </summary>
        private string _OrderID;

        public string OrderID
        {
            get { return _OrderID; }
            set { _OrderID = value; }
        }
        /// <summary>
        /// 文件类型
        /// </summary>
        private string _FileType;

        public string FileType
        {
            get { return _FileType; }
            set { _FileType = value; }
        }
        /// <summary>
        /// 文件名称
        /// </summary>
        private string _FileName;

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        /// <summary>
        /// 文件状态
        /// </summary>
        private string _FileStatus;

        /// <summary>
        /// A free string; no set of allowed values is enforced here.
        /// </summary>
        public string FileStatus
        {
            get { return _FileStatus; }
            set { _FileStatus = value; }
        }
        /// <summary>
        /// 文件Base64编码
        /// </summary>
        private string _FileBase64;

        /// <summary>
        /// Nothing in this class encodes or decodes the content, so callers convert between bytes
        /// and Base64 themselves.
        /// </summary>
        public string FileBase64
        {
            get { return _FileBase64; }
            set { _FileBase64 = value; }
        }
    }
}
