/*
 * Exposes an original ID, a status code and a status note for network registration serial numbers
 * through get-only properties.
 */
namespace TALRENIX.LMS.BusinessEntities.NetworkRegistration
{
    /// <summary>
    /// 生成网络注册序列号信息类
    /// </summary>
    public class ResultInfo
    {
        private int _OriginalID;
        /// <summary>
        /// There is no public setter, so callers can only read these values.
        /// </summary>
        public int OriginalID
        {
            get { return _OriginalID; }
        }

        private int _Status;
        public int Status
        {
            get { return _Status; }
        }

        private string _StatusNote;
        public string StatusNote
        {
            get { return _StatusNote; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ResultInfo()
        { }
    }
}
