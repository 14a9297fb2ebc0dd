/*
 * Gives typed access to one group element in the subjects file, converting attribute and
 * child-element text on each get and set, so nothing is cached and every change lands in the
 * element at once. A group built with Auto true has id 0, row 0, state open and empty texts;
 * without it el stays null until set.
 */
using System;
using System.Xml.Linq;

namespace Models.Subjects
{
    /// <summary>
    /// Wraps one group element; id, row and State are attributes, the texts are child elements.
    /// </summary>
    public class x_group
    {
        public XElement el;

        public x_group() { }
        public x_group(bool Auto)
        {
            if ( Auto ) { this.Initialize(); }
        }
        public x_group(XElement el) { this.el = el; }

        private void Initialize()
        {
            el = new XElement("group" , new XAttribute("id", 0 )
                                      , new XAttribute("row", 0 )
                                      , new XAttribute("State", taskstates.open )
                                      , new XElement("title")
                                      , new XElement("location")
                                      , new XElement("about"));
        }

        public int id
        {
            // int.Parse throws on a missing or non-numeric id; TaskEditorPage treats -1 as a group
            // not yet added.
            get { return int.Parse(el.Attribute("id").Value); }
            set { el.Attribute("id").Value = value.ToString(); }
        }
        public int row
        {
            get { return int.Parse(el.Attribute("row").Value); }
            set { el.Attribute("row").Value = value.ToString(); }
        }
        public taskstates State
        {
            // Enum.Parse is case-sensitive here, so "Open" throws while the setter's "open" reads
            // back.
            get { return (taskstates)Enum.Parse(typeof(taskstates), el.Attribute("State").Value); }
            set { el.Attribute("State").Value = value.ToString(); }
        }
        public String title
        {
            get { return el.Element("title").Value; }
            set { el.Element("title").Value = value; }
        }
        public String location
        {
            get { return el.Element("location").Value; }
            set { el.Element("location").Value = value; }
        }
        public String about
        {
            get { return el.Element("about").Value; }
            set { el.Element("about").Value = value; }
        }
    }
}
