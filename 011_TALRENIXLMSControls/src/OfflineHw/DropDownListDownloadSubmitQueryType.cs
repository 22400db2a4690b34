/*
 * A drop-down list that fills itself at construction time with one item per entry of
 * OfflineHwEnums.DownloadSubmitQueryTypeList. Each item shows the entry's text and uses the name
 * of the enum value as its value.
 */
using System.Collections.Generic;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.OfflineHw;

namespace TALRENIX.LMS.Controls.OfflineHw
{
    /// <summary>
    /// 下载提交查询类型下拉
    /// </summary>
    public class DropDownListDownloadSubmitQueryType : DropDownList
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DropDownListDownloadSubmitQueryType()
        {
            foreach (KeyValuePair<DownloadSubmitQueryType, string> keyValue in OfflineHwEnums.DownloadSubmitQueryTypeList)
            {
                this.Items.Add(new ListItem(keyValue.Value, keyValue.Key.ToString()));
            }
        }
    }
}
