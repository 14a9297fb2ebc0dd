/*
 * Gives typed access to one relation element, holding a relationships value in type and an integer
 * in with, both read from attribute text on each get. A relation built with Auto true starts as
 * follows with 0.
 */
using System;
using System.Xml.Linq;

namespace Models.Subjects
{
    /// <summary>
    /// Wraps one relation element; type and with are attributes.
    /// </summary>
    public class x_relation
    {
        public XElement el;

        public x_relation() { }
        public x_relation(bool Auto)
        {
            if ( Auto ) { this.Initialize(); }
        }
        public x_relation(XElement el) { this.el = el; }

        private void Initialize()
        {
            el = new XElement("relation" , new XAttribute("type", relationships.follows )
                                         , new XAttribute("with", 0 ));
        }

        public relationships type
        {
            // Case-sensitive: only the enum names as written, such as needs, parse.
            get { return (relationships)Enum.Parse(typeof(relationships), el.Attribute("type").Value); }
            set { el.Attribute("type").Value = value.ToString(); }
        }
        public int with
        {
            get { return int.Parse(el.Attribute("with").Value); }
            set { el.Attribute("with").Value = value.ToString(); }
        }
    }
}
