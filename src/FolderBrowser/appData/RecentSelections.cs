using System;
using System.IO;
using System.Linq;
using FolderBrowser.models;

namespace FolderBrowser.appData
{
    /// <summary>
    /// A list of selected folders kept under a name in %AppData%\Times\name.xml.
    /// </summary>
    public class RecentSelections
    {
        private string path;

        public x_recents item { get; private set; }

        public RecentSelections(string name)
        {
            path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Times", name + ".xml");
            item = new x_recents(path);
        }

        /// <summary>
        /// Marks the folder as selected now, adding it when it is not listed yet, and saves.
        /// </summary>
        public void update(string folder)
        {
            var r = item.recentlist.FirstOrDefault(p => String.Equals(p.path, folder, StringComparison.OrdinalIgnoreCase));
            if (r == null)
            {
                r = new x_recent(true) { path = folder };
                item.addrecent(r);
            }
            r.run = DateTime.Now;

            Directory.CreateDirectory(Path.GetDirectoryName(path));
            item.Save(path);
        }
    }
}
