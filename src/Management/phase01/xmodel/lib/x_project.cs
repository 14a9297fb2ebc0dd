/*
 * Wraps one project XML element, reading and writing its id and path attributes and its name child
 * directly on the element. Changes therefore show in any document that contains the element.
 * Initialize builds the default shape with id 0 and an empty path, and Editor treats id 0 as a new
 * project.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Times.Management.phase01.xmodel.lib
{
    public class x_project
    {
        public XElement el;
        
        public x_project() { }
        public x_project(bool Auto)
        {
            if ( Auto ) { this.Initialize(); }
        }
        public x_project(XElement el) { this.el = el; }
        public x_project(string path)
        {
            if (System.IO.File.Exists(path))
            {
                el = XElement.Load(path);
            }
            else { this.Initialize(); }
        }

        private void Initialize()
        {
            el = new XElement("project" , new XAttribute("id", 0 ) 
                                        , new XAttribute("path", String.Empty ) 
                                        , new XElement("name"));
        }

        public int id
        {
            get
            {
                // Throws if the id attribute is missing or not an integer; an element built by
                // Initialize always has a valid one.
                return int.Parse(el.Attribute("id").Value);
            }
            set
            {
                el.Attribute("id").Value = value.ToString();
            }
        }
        public String path
        {
            get
            {
                return el.Attribute("path").Value;
            }
            set
            {
                el.Attribute("path").Value = value;
            }
        }
        public String name
        {
            // Setting Value replaces the whole content of the name element with the given text.
            get { return el.Element("name").Value; }
            set { el.Element("name").Value = value; }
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
