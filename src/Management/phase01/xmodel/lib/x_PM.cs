/*
 * Wraps an XML document with root PM and a projects child, and exposes each child element of
 * projects as an x_project. Loading from a missing path, or constructing with true, starts an
 * empty document in memory. Nothing reaches disk until Save is called.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Times.Management.phase01.xmodel.lib
{
    public class x_PM
    {
        public XElement el;
        
        public x_PM() { }
        public x_PM(bool Auto)
        {
            if ( Auto ) { this.Initialize(); }
        }
        public x_PM(XElement el) { this.el = el; }
        public x_PM(string path)
        {
            if (System.IO.File.Exists(path))
            {
                el = XElement.Load(path);
            }
            else { this.Initialize(); }
        }

        private void Initialize()
        {
            el = new XElement("PM", new XElement("projects"));
        }
        
        public IEnumerable<x_project> projectlist
        {
            get {
                
                
                    // Each read builds fresh wrappers over the live elements, so setting a
                    // property on a returned project edits this document directly.
                    return el.Element("projects").Elements().Select((XElement r) => {
                        return new x_project() { el = r };
                    });
                

            }
        }


        public void addproject(x_project k)
        {
            el.Element("projects").Add(k.el);
        }

        public void Save(string path)
        {
            el.Save(path);
        }

        public void Delete()
        {
            el.Remove();
        }
    }
}
