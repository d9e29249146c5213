using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BRIRAVAN.Misc
{
    /// <summary>
    /// Reports name and version of the entry assembly, i.e. the started executable, not this
    /// library. Where there is no entry assembly (code run in another AppDomain, as under a test
    /// runner) it is the calling program's assembly, as for Application.ProductName.
    /// </summary>
    public static class ThisApp
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Version()
        {
            return (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Version.ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Name()
        {
            return (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Name.ToString();
        }
        /// <summary>
        /// Gives name plus major.minor.build, leaving out revision, e.g. "App 1.2.3".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FullName()
        {
            AssemblyName app = (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName();
            return app.Name.ToString() + " " +
                app.Version.Major.ToString() + "." +
                app.Version.Minor.ToString() + "." +
                app.Version.Build.ToString();
        }
    }
}
