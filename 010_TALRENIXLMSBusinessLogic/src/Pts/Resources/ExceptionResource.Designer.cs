namespace TALRENIX.LMS.BusinessLogic.Pts.Resources
{
    /// <summary>
    ///   强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ExceptionResource
    {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ExceptionResource()
        {
        }
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TALRENIX.LMS.BusinessLogic.Pts.Resources.ExceptionResource", typeof(ExceptionResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
                
            }
        }
        
        /// <summary>
        ///   查找类似 批已经进入计算状态，不允许设置扩展比例 的本地化字符串。
        /// </summary>
        internal static string PtsBatchCanNotSetRateException {
            get {
                return ResourceManager.GetString("PtsBatchCanNotSetRateException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不能找到ID为 {0} 的终考成绩批次 的本地化字符串。
        /// </summary>
        internal static string Tb_e_PtScoreBatchNotFoundMessage {
            get {
                return ResourceManager.GetString("Tb_e_PtScoreBatchNotFoundMessage", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 未查询到ID为 {0} 的终考成绩批次明细扩展比例信息 的本地化字符串。
        /// </summary>
        internal static string Tb_r_PtScoreDetailRateNotFoundMessage {
            get {
                return ResourceManager.GetString("Tb_r_PtScoreDetailRateNotFoundMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未查询到ID为 {0} 的学生成绩明细的信息 的本地化字符串。
        /// </summary>
        internal static string Tb_r_PtStudentScoreDetailNotFoundMessage {
            get {
                return ResourceManager.GetString("Tb_r_PtStudentScoreDetailNotFoundMessage", resourceCulture);
            }
        }
    }
}
