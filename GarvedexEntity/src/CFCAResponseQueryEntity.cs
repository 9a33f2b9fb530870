/*
 * Root object for XML whose root element is Response, split into Head and Body.
 */
using System.Xml.Serialization;

namespace GarvedexEntity
{
    [XmlRoot("Response")]
    public class CFCAResponseQueryEntity
    {
        public CFCAHeadEntity Head { get; set; }
        public CFCABodyEntity Body { get; set; }
    }
}
