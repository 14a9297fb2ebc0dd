/*
 * Serializable snapshot of a subjects model, converting its groups and subjects to the api types.
 * A null source list becomes an empty one, so both lists are set after the converting constructor.
 */
using Models.Subjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Times.api
{
    public class subjects
    {
        public subjects()
        {

        }

        public subjects(x_subjects x  )
        {
            this.version = x.version;
            this.grouplist = x.grouplist?.Select(i => new group(i)).ToList() ?? new List<group>();
            this.subjectlist = x.subjectlist?.Select(i => new subject(i)).ToList() ?? new List<subject>();
        }
        public String version { set; get; }
        public List<group> grouplist { set; get; }
        public List<subject> subjectlist { set; get; }
    }
    
}
