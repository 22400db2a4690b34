using System;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 环境（地点）接口
    /// </summary>
    public interface IEnvironment
    {
        /// <summary>
        /// ID
        /// </summary>
        int ID
        { get; }

        /// <summary>
        /// 名称
        /// </summary>
        string Name
        { get; }

        /// <summary>
        /// 类型
        /// </summary>
        string Type
        { get; }

        /// <summary>
        /// 参数
        /// </summary>
        string Parm
        { get; }
    }
}
