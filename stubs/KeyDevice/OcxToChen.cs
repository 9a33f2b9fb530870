// Stand-in for the key-number OCX (ActiveX control "OcxToChen"): answers the key number from the plugged-in virtual key.
using System.Collections.Generic;
using KeyDevice;

namespace OcxToChenLib
{
    public class OcxToChen
    {
        /// <summary>The key number of the plugged-in key; "" when none</summary>
        public string GetKeyNo()
        {
            List<VirtualKey> keys = VirtualKey.Plugged();
            return keys.Count > 0 ? keys[0].keyNo : "";
        }
    }
}
