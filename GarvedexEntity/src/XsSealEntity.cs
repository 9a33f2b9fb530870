/*
 * Flat record of twenty string fields plus intime, a DateTime that no API class here reads.
 * Because intime is a value type it is never null and defaults to DateTime.MinValue when unset.
 */
using System;

namespace GarvedexEntity
{
    public class XsSealEntity
    {
        public string ywid { get; set; }
        public string ywlx { get; set; }
        public string businessid { get; set; }
        public string keysn { get; set; }
        public string projectname { get; set; }
        public string customername { get; set; }
        public string customerType { get; set; }
        public string paperType1 { get; set; }
        public string paperNum1 { get; set; }
        public string contactor { get; set; }
        public string contactorNum { get; set; }
        public string ownedEnterprises { get; set; }
        public string typesOfPersonnel { get; set; }
        public string validtime { get; set; }
        public string receivables { get; set; }
        public string paytype { get; set; }
        public string needfp { get; set; }
        public string email { get; set; }
        public string remark { get; set; }
        public string sealdata { get; set; }
        public DateTime intime { get; set; }
    }
}
