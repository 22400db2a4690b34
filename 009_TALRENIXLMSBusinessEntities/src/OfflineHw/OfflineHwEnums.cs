using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
    /// <summary>
    /// 离线作业查询类型的选项（值与显示文字），供下拉列表按顺序列出
    /// </summary>
    public static class OfflineHwEnums
    {
        /// <summary>
        /// 按下载、提交状态查询作业的选项
        /// </summary>
        public static readonly ReadOnlyCollection<KeyValuePair<DownloadSubmitQueryType, string>> DownloadSubmitQueryTypeList =
            new ReadOnlyCollection<KeyValuePair<DownloadSubmitQueryType, string>>(new KeyValuePair<DownloadSubmitQueryType, string>[]
            {
                new KeyValuePair<DownloadSubmitQueryType, string>(DownloadSubmitQueryType.All, "全部"),
                new KeyValuePair<DownloadSubmitQueryType, string>(DownloadSubmitQueryType.NotDownloaded, "未下载"),
                new KeyValuePair<DownloadSubmitQueryType, string>(DownloadSubmitQueryType.NotSubmitted, "已下载未提交"),
                new KeyValuePair<DownloadSubmitQueryType, string>(DownloadSubmitQueryType.Submitted, "已提交")
            });

        /// <summary>
        /// 按下载、提交、评分状态查询学生作业的选项
        /// </summary>
        public static readonly ReadOnlyCollection<KeyValuePair<DownloadSubmitMarkQueryType, string>> DownloadSubmitMarkQueryTypeList =
            new ReadOnlyCollection<KeyValuePair<DownloadSubmitMarkQueryType, string>>(new KeyValuePair<DownloadSubmitMarkQueryType, string>[]
            {
                new KeyValuePair<DownloadSubmitMarkQueryType, string>(DownloadSubmitMarkQueryType.All, "全部"),
                new KeyValuePair<DownloadSubmitMarkQueryType, string>(DownloadSubmitMarkQueryType.NotDownloaded, "未下载"),
                new KeyValuePair<DownloadSubmitMarkQueryType, string>(DownloadSubmitMarkQueryType.NotSubmitted, "已下载未提交"),
                new KeyValuePair<DownloadSubmitMarkQueryType, string>(DownloadSubmitMarkQueryType.NotMarked, "已提交未评分"),
                new KeyValuePair<DownloadSubmitMarkQueryType, string>(DownloadSubmitMarkQueryType.Marked, "已评分")
            });
    }
}
