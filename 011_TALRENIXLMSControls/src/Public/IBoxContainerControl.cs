using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
namespace TALRENIX.LMS.Controls.Public
{
    /// <summary>
    /// 盒子控件接口
    /// </summary>
    public interface IBoxContainerControl
    {
        /// <summary>
        /// 盒子扩展样式
        /// </summary>
        string BoxClassExtend { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        string Title { get; set; }
        /// <summary>
        /// 更多链接文字
        /// </summary>
        string MoreLinkText { get; set; }
        /// <summary>
        /// 更多链接地址
        /// </summary>
        string MoreLinkUrl { get; set; }
        /// <summary>
        /// 更多链接位置
        /// </summary>
        int MorePosition { get; set; }
        /// <summary>
        /// 内容区样式
        /// </summary>
        string ContentClass { get; set; }
        /// <summary>
        /// 数据格式化器
        /// </summary>
        IFormaterControl Formater { get; set; }
        /// <summary>
        /// 数据绑定
        /// </summary>
        void DataBind(IEnumerable dataSource);
    }
}
