using System;

namespace Prism.Util
{
    public static class Misc
    {
        public static string GetWindowsVersion()
        {
            return Environment.OSVersion.VersionString;
        }
    }
}
