/*
 * Serializable copy of a task subject for the JSON export; physical is set when the folder
 * resolved by getpath exists.
 */
using Models.Subjects;
using System;
using System.IO;
using System.Linq;

namespace Times.api
{
    public class subject
    {
        public subject()
        {
        }
        public subject( x_subject x )
        {
            this.id = x.id;
            this.lastrun = x.lastrun;
            this.group = x.group;
            this.row = x.row;
            this.title = x.title;
            this.about = x.about;
            var path = getpath(x);
            this.physical = System.IO.Directory.Exists(path);

        }

        /// <summary>
        /// Resolves a subject's folder. A location with a colon after its first character is
        /// returned as an absolute path. Otherwise the location, or the title when location is
        /// empty, is joined under the root and the owning group's title. Example: empty location,
        /// title Notes and a group titled Work give root\Work\Notes. If no group matches, it
        /// returns an empty string, which Directory.Exists reports as missing.
        /// </summary>
        public static String getpath( x_subject x )
        {
            String dirname = String.Empty;
            if (x.location != null && x.location.Length > 0)
            {

                if (x.location.IndexOf(":") > 0)
                {
                    return x.location;
                }
                dirname = x.location;
            }
            else {
                dirname = x.title;
            }
            var g = Global.Data.ActiveData.Tasks.grouplist.Where(p => p.id == x.group).FirstOrDefault();
            
            return g != null ? Path.Combine( Global.Data.ActiveDirectory.RootPath, g.title,dirname):"";
        }

        public int id { set; get; }
        public DateTime lastrun { set; get; }
        public int group { set; get; }
        public int row { set; get; }
        public String title { set; get; }
        public String about { set; get; }

        public bool physical { get; set; }
    }
}
