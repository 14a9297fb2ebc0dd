/*
 * Gives typed access to one subject element in the subjects file, converting attribute and child
 * text on each get and set so every change lands in the element at once. The pages order subjects
 * by row, find the group whose id equals group, and stamp lastrun when a subject is shown; a
 * subject built with Auto true starts with the smallest DateTime as lastrun, so it sorts among the
 * first in the alarm list.
 */
using System;
using System.Xml.Linq;

namespace Models.Subjects
{
    /// <summary>
    /// Wraps one subject element; id, group, row and lastrun are attributes, the texts are child
    /// elements. group holds the id of the owning group.
    /// </summary>
    public class x_subject
    {
        public XElement el;

        public x_subject() { }
        public x_subject(bool Auto)
        {
            if ( Auto ) { this.Initialize(); }
        }
        public x_subject(XElement el) { this.el = el; }

        private void Initialize()
        {
            el = new XElement("subject" , new XAttribute("id", 0 )
                                        , new XAttribute("group", 0 )
                                        , new XAttribute("row", 0 )
                                        , new XAttribute("lastrun", DateTime.MinValue )
                                        , new XElement("title")
                                        , new XElement("location")
                                        , new XElement("about"));
        }

        public int id
        {
            get { return int.Parse(el.Attribute("id").Value); }
            set { el.Attribute("id").Value = value.ToString(); }
        }
        public int group
        {
            // No check is made that the group exists; a subject with an unlisted group id still
            // loads and is listed.
            get { return int.Parse(el.Attribute("group").Value); }
            set { el.Attribute("group").Value = value.ToString(); }
        }
        public int row
        {
            get { return int.Parse(el.Attribute("row").Value); }
            set { el.Attribute("row").Value = value.ToString(); }
        }
        public DateTime lastrun
        {
            // Stored in the XML date format, e.g. 2026-12-13T18:55:52.
            get { return (DateTime)el.Attribute("lastrun"); }
            // SetValue writes the XML date form, which the cast in the getter reads back.
            set { el.Attribute("lastrun").SetValue(value); }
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
