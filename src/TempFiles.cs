using System;
using System.IO;

namespace AirCon
{
    public static class TempFiles
    {
        /// <summary>
        /// A new, unused file path in the temp folder with the given extension, e.g. ".png".
        /// </summary>
        public static string Get(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "AirCon_" + Guid.NewGuid().ToString("N") + extension);
        }
    }
}
