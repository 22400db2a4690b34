/*
 * Channel and column lists are read by forwarding queries to the Oracle channel data-access
 * object. The two-argument column-list overload supplies the terminal type "1" and then uses the
 * three-argument path.
 */
using TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce;
using System.Data;

namespace TALRENIX.LMS.BusinessLogic.ElectronicCommerce
{
    public class ChannelLogic
    {
        /// <summary>
        /// A new data-access object is created per ChannelLogic instance, unlike the static ones
        /// elsewhere.
        /// </summary>
        private ChannelDataAccess channelDataAccess = new ChannelDataAccess();
        private static Caching.ICache cacheHelper = Caching.BizCacheManager.GetInstance();

        public DataTable GetChannelByUniversityCode(string universityCode)
        {
            return channelDataAccess.GetChannelByUniversityCode(universityCode);
        }

        public string GetChannelNameByID(string channelID)
        {
            return channelDataAccess.GetChannelNameByID(channelID);
        }

        //获取栏目列表信息
        public DataTable GetMainTypeList(string universityCode, string channelID)
        {
            // Passing no terminal type gives exactly the result of passing "1".
            return GetMainTypeList(universityCode, channelID, "1");
        }
        //获取栏目列表信息 type:1:pc端，访问uphomeindex.aspx   2：手机端，访问t_upmysubindex.aspx
        public DataTable GetMainTypeList(string universityCode, string channelID, string type)
        {
            return channelDataAccess.GetMainTypeList(universityCode, channelID, type);
        }
    }
}
