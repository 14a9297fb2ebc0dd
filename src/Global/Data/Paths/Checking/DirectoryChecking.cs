using System.IO;

namespace Global.Data.Paths.Checking
{
    public class DirectoryChecking
    {
        /// <summary>
        /// Makes p the active project and creates its Times folder when it is missing; the
        /// project page folder is left to the tree view.
        /// </summary>
        public void SetupDirectory(string p)
        {
            ActiveDirectory.RootPath = p;
            if (!Directory.Exists(ActiveDirectory.ProjectPath))
            {
                Directory.CreateDirectory(ActiveDirectory.ProjectPath);
            }
        }
    }
}
