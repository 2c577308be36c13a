using System.Web.Util;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace EltaDor.Tests
{
    // Under Mono the first HttpUtility call in a test AppDomain looks up System.Web's encoder setting,
    // and that swaps in System.Web's configuration: the appSettings of EltaDor.Tests.dll.config are
    // lost for every later test. The plain encoder, set before any test runs, keeps them.
    static class AppSettingsUnderMono
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void KeepAppSettings()
        {
            HttpEncoder.Current = new HttpEncoder();
        }
    }
}
