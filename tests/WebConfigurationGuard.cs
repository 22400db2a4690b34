using System.Reflection;
using System.Web.Configuration;

namespace TALRENIX.Tests
{
    // Under Mono the first use of System.Web (a Page, HttpRuntime, ...) in a process hands the
    // configuration over to the web configuration, which outside a host holds none of the site's
    // settings that the tests read. Marking the hand-over as done before any test runs keeps the
    // test's own configuration (Web.config, as the test assembly's config file) for every test.
    static class WebConfigurationGuard
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void KeepTheTestConfiguration()
        {
            FieldInfo config = typeof(WebConfigurationManager).GetField("config", BindingFlags.NonPublic | BindingFlags.Static);
            MethodInfo instance = config == null ? null : config.FieldType.GetMethod("GetInstance", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
            if (instance != null && config.GetValue(null) == null) config.SetValue(null, instance.Invoke(null, null));
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
