/*
 * Data holder for a category with an id, a name and its list of web entries.
 */
using System.Collections.Generic;

namespace GarvedexEntity
{
    public class ZhushouTypeEntity
    {
        public string id { get; set; }
        public string name { get; set; }
        public List<ZhushouWebEntity> zhushouWebList { get; set; }
    }
}
