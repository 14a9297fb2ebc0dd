/*
 * Wraps one recent element from the recents file, reading and writing its attributes in place.
 * With Auto true a new element gets an empty path and the current time; the parameterless
 * constructor leaves el null, and every property needs it.
 */
using System;
using System.Xml.Linq;

namespace FolderBrowser.models
{
    /// <summary>
    /// Wraps one recent element; path and run (when it was last selected) are attributes.
    /// </summary>
    public class x_recent
    {
        public XElement el;

        public x_recent() { }
        public x_recent(bool Auto)
        {
            if ( Auto ) { this.Initialize(); }
        }
        public x_recent(XElement el) { this.el = el; }

        private void Initialize()
        {
            el = new XElement("recent" , new XAttribute("path", String.Empty )
                                       , new XAttribute("run", DateTime.Now ));
        }

        public String path
        {
            // A missing attribute gives a NullReferenceException.
            get { return el.Attribute("path").Value; }
            set { el.Attribute("path").Value = value; }
        }
        public DateTime run
        {
            get { return (DateTime)el.Attribute("run"); }
            set { el.Attribute("run").SetValue(value); }
        }
    }
}
