using System;
using System.Collections.Generic;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 报表主键
    /// </summary>
    public interface IReportPk
    {
        /// <summary>
        /// 键值
        /// </summary>
        object KeyValue
        { get; }

        /// <summary>
        /// 主键（键名称、键值）
        /// </summary>
        KeyValuePair<string, object> PK
        { get; }
    }
}
