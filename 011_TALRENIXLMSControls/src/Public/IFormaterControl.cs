using System.Collections;
using System.Collections.Generic;
using System.Text;
namespace TALRENIX.LMS.Controls.Public
{
    /// <summary>
    /// 格式化器接口
    /// </summary>
    public interface IFormaterControl
    {
        /// <summary>
        /// url格式 {0}id {1}text {2}target
        /// </summary>
        string UrlFormat { get; set; }
        /// <summary>
        /// 目标
        /// </summary>
        string UrlTarget { get; set; }
        /// <summary>
        /// 参数数据
        /// </summary>
        Hashtable Parms { get; set; }
        /// <summary>
        /// 项引用
        /// </summary>
        BindItem ItemFormater { get; set; }
        /// <summary>
        /// 获取Html文本
        /// </summary>
        /// <param name="dataSource">数据源</param>
        StringBuilder GetHtml(IEnumerable dataSource);
    }
}
