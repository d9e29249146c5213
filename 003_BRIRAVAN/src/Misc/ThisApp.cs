using System;
using System.Reflection;

namespace BRIRAVAN.Misc
{
    /// <summary>
    /// Reports name and version of the entry assembly, i.e. the started executable, not this
    /// library.
    /// </summary>
    public static class ThisApp
    {
        public static string Version()
        {
            return Assembly.GetEntryAssembly().GetName().Version.ToString();
        }
        public static string Name()
        {
            return Assembly.GetEntryAssembly().GetName().Name.ToString();
        }
        /// <summary>
        /// Gives name plus major.minor.build, leaving out revision, e.g. "App 1.2.3".
        /// </summary>
        public static string FullName()
        {
            return Assembly.GetEntryAssembly().GetName().Name.ToString() + " " +
                Assembly.GetEntryAssembly().GetName().Version.Major.ToString() + "." +
                Assembly.GetEntryAssembly().GetName().Version.Minor.ToString() + "." +
                Assembly.GetEntryAssembly().GetName().Version.Build.ToString();
        }
    }
}
