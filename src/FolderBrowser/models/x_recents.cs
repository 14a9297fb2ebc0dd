/*
 * Wraps the recents root element that RecentSelections loads, extends and saves. A missing file
 * gives an empty recents root rather than an error; recentlist wraps each child of the root,
 * whatever its name, as an x_recent over the same element, so changes made through it land in el
 * and reach the file on Save.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace FolderBrowser.models
{
    /// <summary>
    /// Wraps a recents root with one recent element per selected folder.
    /// </summary>
    public class x_recents
    {
        public XElement el;

        public x_recents() { }
        public x_recents(bool Auto)
        {
            if ( Auto ) { this.Initialize(); }
        }
        public x_recents(XElement el) { this.el = el; }
        public x_recents(string path)
        {
            if (System.IO.File.Exists(path))
            {
                el = XElement.Load(path);
            }
            else { this.Initialize(); }
        }

        private void Initialize()
        {
            el = new XElement("recents");
        }

        public IEnumerable<x_recent> recentlist
        {
            get { return el.Elements().Select(r => new x_recent(r)); }
        }

        public void addrecent(x_recent k)
        {
            el.Add(k.el);
        }

        public void Save(string path)
        {
            el.Save(path);
        }
    }
}
