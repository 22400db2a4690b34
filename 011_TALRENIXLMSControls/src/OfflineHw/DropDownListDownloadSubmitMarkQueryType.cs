/*
 * At construction, fills the list with one item per DownloadSubmitMarkQueryTypeList entry, using
 * the entry's text as display and the enum member's name as value.
 */
using System.Collections.Generic;

namespace TALRENIX.LMS.Controls.OfflineHw
{
    public class DropDownListDownloadSubmitMarkQueryType : System.Web.UI.WebControls.DropDownList
    {
        public DropDownListDownloadSubmitMarkQueryType()
        {
            foreach (KeyValuePair<BusinessEntities.OfflineHw.DownloadSubmitMarkQueryType, string> item in BusinessEntities.OfflineHw.OfflineHwEnums.DownloadSubmitMarkQueryTypeList)
            {
                Items.Add(new System.Web.UI.WebControls.ListItem(item.Value, item.Key.ToString()));
            }
        }
    }
}
