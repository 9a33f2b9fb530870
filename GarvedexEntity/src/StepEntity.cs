/*
 * Plain record of four string fields that no API class here uses.
 */
namespace GarvedexEntity
{
    public class StepEntity
    {
        public string trafficType { get; set; }
        public string cusType { get; set; }
        public string orderSource { get; set; }
        public string stepType { get; set; }
    }
}
