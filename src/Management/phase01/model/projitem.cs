/*
 * JSON-shaped records for the settings file that Editor reads: a running count used to issue new
 * ids, and the list of project entries.
 */
using System;
using System.Collections.Generic;

namespace Times.Management.phase01.model
{
    internal class projfile
    {
        public int count { get; set; }
        public List<projitem> projects { get; set; } 
    }
    public class projitem
    {
        public int id { get; set; }
        public String name { get; set; }
        public String create { get; set; }
        public String owner { get; set; }
    }
}
