using System.Collections;

namespace TALRENIX.LMS.WebBase
{
    /// <summary>
    /// 可个性化的控件（如母板页的页头、页脚导航）按参数应用其显示策略
    /// </summary>
    public interface IPersonalizableControlPolicy
    {
        /// <summary>
        /// 控件参数
        /// </summary>
        Hashtable ControlParms { get; }

        /// <summary>
        /// 应用浏览模式的策略
        /// </summary>
        void ApplyPolicy_Browse();
    }
}
