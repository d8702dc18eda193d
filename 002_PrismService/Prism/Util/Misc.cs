/*
 * Reports the running program's folder and the operating system's version text.
 */
using System;
using System.IO;
using System.Reflection;

namespace Prism.Util
{
    public static class Misc
    {
        /// <summary>The folder of the program that runs.</summary>
        internal static string AppDirectory
        {
            get
            {
                Assembly entry = Assembly.GetEntryAssembly();
                // GetEntryAssembly is null when managed code is entered from unmanaged code, so
                // the AppDomain's base folder is used instead.
                return null == entry ? AppDomain.CurrentDomain.BaseDirectory : Path.GetDirectoryName(entry.Location);
            }
        }

        public static string GetWindowsVersion()
        {
            return Environment.OSVersion.VersionString;
        }
    }
}
