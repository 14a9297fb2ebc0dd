/*
 * Wraps the tasks root of a project's subjects.xml, the object ActiveData holds as Tasks. The path
 * constructor loads the file when it exists and otherwise builds an empty root with version 1 and
 * empty groups and subjects, so a new project needs no file; a malformed file makes XElement.Load
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Models.Subjects
{
    /// <summary>
    /// Wraps a tasks root with a version attribute and groups and subjects children.
    /// </summary>
    public class x_subjects
    {
        public XElement el;

        public x_subjects() { }
        public x_subjects(bool Auto)
        {
            if ( Auto ) { this.Initialize(); }
        }
        public x_subjects(XElement el) { this.el = el; }
        public x_subjects(string path)
        {
            if (System.IO.File.Exists(path))
            {
                el = XElement.Load(path);
            }
            else { this.Initialize(); }
        }

        private void Initialize()
        {
            el = new XElement("tasks" , new XAttribute("version", "1" )
                                      , new XElement("groups")
                                      , new XElement("subjects"));
        }

        public String version
        {
            get { return el.Attribute("version").Value; }
            set { el.Attribute("version").Value = value; }
        }

        /// <summary>
        /// Lazy like x_PM.projectlist: each enumeration wraps the current children again.
        /// </summary>
        public IEnumerable<x_group> grouplist
        {
            // The wrappers share the child elements, so edits made through them change el and are
            // written by Save.
            get { return el.Element("groups").Elements().Select(r => new x_group(r)); }
        }
        public IEnumerable<x_subject> subjectlist
        {
            get { return el.Element("subjects").Elements().Select(r => new x_subject(r)); }
        }

        public void addgroup(x_group k)
        {
            // XElement.Add copies an element that already has a parent, so only a parentless k
            // stays linked to the tree.
            el.Element("groups").Add(k.el);
        }

        public void Save(string path)
        {
            el.Save(path);
        }
    }
}
