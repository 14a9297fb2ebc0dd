/*
 * Serializable copies of task groups and their relations for the JSON export. The group
 * constructor copies the model's fields. It sets physical when a folder named after the group's
 * title exists under the active root directory. That constructor does not fill relationlist, which
 * stays null unless assigned.
 */
using Models.Subjects;
using System;
using System.Collections.Generic;

namespace Times.api
{
    public class group
    {
        public group()
        {
        }
        public group( x_group x ) 
        {
            this.id = x.id;
            this.State = x.State;
            this.row = x.row;
            this.title = x.title;
            this.location = x.location;
            this.about = x.about;
            // Example: with the title Design, the check is for the Design folder directly under
            // the active root.
            this.physical = System.IO.Directory.Exists(System.IO.Path.Combine(Global.Data.ActiveDirectory.RootPath , x.title));
        }

        public int id { set; get; }
        public taskstates State { set; get; }
        public int row { set; get; }
        public String title { set; get; }
        public String location { set; get; }
        
        public List<relation> relationlist { set; get; } 
        public String about { set; get; }

        public bool physical { get; set; }
    }
    
    public class relation
    {
        public relation()
        {
        }
        public relation( x_relation x )
        {
            this.type = x.type;
            this.with = x.with;
        }
        public relationships type { set; get; }
        public int with { set; get; }
    }
}
