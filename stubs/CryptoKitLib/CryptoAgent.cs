// Stand-in for CryptoKitLib, the interop assembly of the CFCA CryptoKit COM control (CLSID 71BB5253-EF2B-4C5B-85FF-1FD6A03C29A6):
// only the CryptoAgent interface with the members SyreRen.CFCA.CryptoAgentHelper calls. Its IID is not in the sources; the CLSID stands in.
// The control itself cannot be created under Mono; RegistryHelper.ClassesRootIsExsit stops CryptoAgentHelper before it tries.
using System.Runtime.InteropServices;

namespace CryptoKitLib
{
    [ComImport]
    [Guid("71BB5253-EF2B-4C5B-85FF-1FD6A03C29A6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CryptoAgent
    {
        bool CFCA_SetCSPInfo(int keyLength, string cspName);

        bool CFCA_SetKeyAlgorithm(string keyAlgorithm);

        string CFCA_PKCS10CertRequisition(string subjectDN, int certType, int flag);

        string CFCA_PKCS10CertRequisitionwithMD5(string subjectDN, int certType, int flag);

        string CFCA_GetContainer();

        bool CFCA_ImportSignCert(int certType, string signCert, string containerName);

        bool CFCA_ImportEncryptCert(string encryptPrivateKey, string encryptCert, string containerName, int flag);

        string GetLastErrorDesc();
    }
}
