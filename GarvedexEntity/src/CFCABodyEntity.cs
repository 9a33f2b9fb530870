/*
 * XML body holding a Certlist of CFCAEntity records.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarvedexEntity
{
    public class CFCABodyEntity
    {
        /// <summary>
        /// Each list entry is written as a Cert element inside the Certlist element.
        /// </summary>
        [XmlArrayItem("Cert")]
        public List<CFCAEntity> Certlist { get; set; }
    }
}
