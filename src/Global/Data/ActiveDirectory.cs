using System;
using System.IO;

namespace Global.Data
{
    public static class ActiveDirectory
    {
        /// <summary>
        /// The selected project folder; empty until one is selected.
        /// </summary>
        public static String RootPath { get; set; } = String.Empty;

        /// <summary>
        /// The project's Times folder, e.g. C:\work\alpha gives C:\work\alpha\xtimes.
        /// </summary>
        public static String ProjectPath
        {
            get { return Path.Combine(RootPath, "xtimes"); }
        }

        public static String GetFolder(FolderPaths f)
        {
            return Path.Combine(ProjectPath, f.ToString().ToLower());
        }

        /// <summary>
        /// FolderPaths.User gives ProjectPath\user.xml.
        /// </summary>
        public static String GetFilePath(FolderPaths f)
        {
            return GetFolder(f) + ".xml";
        }
    }
}
