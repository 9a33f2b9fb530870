// Stand-in for the second seal vendor's ("Njhw") client on the key: the virtual key keeps one seal store, read as XSSeal does.
using XSSealLib;

namespace NjhwSealLib
{
    public class NjhwSeal
    {
        private readonly XSSeal seal = new XSSeal();

        /// <summary>0 = seals read (JSON {projectname, serial, sealinfo}), 1 = the key holds no seal, -1 = failed</summary>
        public int GetSealInfo(out string sealInfo)
        {
            return seal.XS_API_GetSealInfo(out sealInfo);
        }

        public string GetLastError()
        {
            return seal.XS_API_GetLastError();
        }
    }
}
