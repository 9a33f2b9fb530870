/*
 * Generates a PKCS#10 certificate request through a COM crypto agent and later imports the issued
 * certificates into the key container that request created. Both public methods read the same
 * instance settings (algorithm, digest, certificate type, key length, CSP name, container name),
 * so one configured instance must be used for both. PKCS10Requisition writes the generated
 * container name back into containerName, and InstallCert refuses to run while that name is empty.
 * Results come back as a RetEntity whose code is "200" on success; on any failure only msg is set,
 * holding either the agent's last error description or an exception message.
 */
using CryptoKitLib;
using GarvedexEntity;
using SyreRen.Log;
using SyreRen.Reg;
using Newtonsoft.Json;
using System;
using System.Collections;

namespace SyreRen.CFCA
{
    /// <summary>
    /// Holds the enrollment settings as mutable instance state, so a request and its later
    /// certificate install must go through one object, configured once, in that order.
    /// </summary>
    public class CryptoAgentHelper
    {
        /// <summary>
        /// Runs the agent setup, key-pair generation and request encoding as a chain of gated
        /// steps: each failed step copies GetLastErrorDesc into msg and skips the rest, and only a
        /// non-empty request plus a non-empty container name yields code "200" with the request
        /// text in data.
        /// </summary>
        public GarvedexEntity.RetEntity<string> PKCS10Requisition()
        {
            GarvedexEntity.RetEntity<string> retEntity = new GarvedexEntity.RetEntity<string>();
            GarvedexEntity.RetEntity<string> result;
            try
            {
                // Looks for the agent's CLSID under the 32-bit registry view before creating it,
                // so a missing install gets a readable message instead of a COM exception.
                if (!RegistryHelper.ClassesRootIsExsit("WOW6432Node\\CLSID\\{71BB5253-EF2B-4C5B-85FF-1FD6A03C29A6}"))
                {
                    retEntity.msg = "CFCA控件cry安装异常，请关闭当前应用，重新安装，或联系客服处理，客服QQ：800000000！";
                    result = retEntity;
                }
                else
                {
                    // certType is captured here and later passed as the request type argument to
                    // whichever request call is chosen below.
                    int requestCertType = this.certType;
                    // Creating the object by CLSID throws if the class is not registered; the
                    // catch block below maps that case to the same install message as the registry
                    // check.
                    CryptoKitLib.CryptoAgent cryptoAgent = (CryptoKitLib.CryptoAgent)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("71BB5253-EF2B-4C5B-85FF-1FD6A03C29A6")));
                    // Only for this one CSP name are empty containers cleared through the native
                    // helper before any key is generated.
                    if (this.cspName == "CIDC Cryptographic Service Provider For CFCA v1.0")
                    {
                        DllHelper.HD_ClearEmptyContainer();
                    }
                    string algorithm = this.keyAlg;
                    string subject = this.subjectDN;
                    // The CSP and key length are set before the algorithm here; a false return
                    // stops the method with the agent's own error text.
                    bool ok = cryptoAgent.CFCA_SetCSPInfo(this.keyLength, this.cspName);
                    if (!ok)
                    {
                        string lastErrorDesc = cryptoAgent.GetLastErrorDesc();
                        retEntity.msg = lastErrorDesc;
                        result = retEntity;
                    }
                    else
                    {
                        ok = cryptoAgent.CFCA_SetKeyAlgorithm(algorithm);
                        if (!ok)
                        {
                            string lastErrorDesc = cryptoAgent.GetLastErrorDesc();
                            retEntity.msg = lastErrorDesc;
                            result = retEntity;
                        }
                        else
                        {
                            // Only this snapshot of the settings is serialized to the log as JSON;
                            // it is built before the request is made, so the logged containerName
                            // is whatever the instance held before this call.
                            Hashtable parameters = new Hashtable
                        {
                            {
                                "keyAlg",
                                this.keyAlg
                            },
                            {
                                "digestAlg",
                                this.digestAlg
                            },
                            {
                                "certType",
                                this.certType
                            },
                            {
                                "keyLength",
                                this.keyLength
                            },
                            {
                                "cspName",
                                this.cspName
                            },
                            {
                                "containerName",
                                this.containerName
                            },
                            {
                                "subjectDN",
                                subject
                            }
                        };
                            LogHelper.WriteLog("PKCS10Requisition=" + JsonConvert.SerializeObject(parameters));
                            string request = "";
                            // Picks the request call: with keyAlg "RSA" and digestAlg "SHA256",
                            // the digest is not "SHA1", so the WithMD5-named variant runs; RSA
                            // with "SHA1", or any other key algorithm, uses the plain call.
                            bool condition = algorithm == "RSA";
                            if (condition)
                            {
                                condition = (this.digestAlg != "SHA1");
                                if (condition)
                                {
                                    request = cryptoAgent.CFCA_PKCS10CertRequisitionwithMD5(subject, requestCertType, 0);
                                }
                                else
                                {
                                    request = cryptoAgent.CFCA_PKCS10CertRequisition(subject, requestCertType, 0);
                                }
                            }
                            else
                            {
                                request = cryptoAgent.CFCA_PKCS10CertRequisition(subject, requestCertType, 0);
                            }
                            // The agent signals a failed request by returning an empty string
                            // rather than throwing.
                            condition = (request == "");
                            if (condition)
                            {
                                string lastErrorDesc = cryptoAgent.GetLastErrorDesc();
                                retEntity.msg = lastErrorDesc;
                                result = retEntity;
                            }
                            else
                            {
                                string requestData = request;
                                // Stores the container that now holds the generated key on this
                                // instance; InstallCert imports into this container, and an empty
                                // name is treated as a failure even though the request itself
                                // succeeded.
                                this.containerName = cryptoAgent.CFCA_GetContainer();
                                bool noContainer = this.containerName == "";
                                if (noContainer)
                                {
                                    string lastErrorDesc = cryptoAgent.GetLastErrorDesc();
                                    retEntity.msg = lastErrorDesc;
                                    result = retEntity;
                                }
                                else
                                {
                                    retEntity.code = "200";
                                    retEntity.data = requestData;
                                    result = retEntity;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Exception=" + ex.Message, ex);
                // Matches the localized text of the COM class-factory lookup failure to replace it
                // with the install message; other exceptions pass their message through unchanged.
                bool comFactoryError = ex.Message.IndexOf("检索 COM 类工厂中 CLSID") > -1;
                if (comFactoryError)
                {
                    retEntity.msg = "CFCA控件cry安装异常，请关闭当前应用，重新安装，或联系客服处理，客服QQ：800000000！";
                }
                else
                {
                    retEntity.msg = ex.Message;
                }
                result = retEntity;
            }
            return result;
        }

        /// <summary>
        /// Imports the issued certificates into the container held in containerName. certType 1
        /// imports only the signature certificate; any other value also requires the encryption
        /// certificate and its private key. Every failure returns immediately with msg set, and
        /// only full success sets code "200".
        /// </summary>
        public GarvedexEntity.RetEntity<string> InstallCert(CFCAEntity entity)
        {
            string signatureCert = entity.SignatureCert;
            string encryptionCert = entity.EncryptionCert;
            string encryptionPrivateKey = entity.EncryptionPrivateKey;
            GarvedexEntity.RetEntity<string> retEntity = new GarvedexEntity.RetEntity<string>();
            try
            {
                CryptoKitLib.CryptoAgent cryptoAgent = (CryptoKitLib.CryptoAgent)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("71BB5253-EF2B-4C5B-85FF-1FD6A03C29A6")));
                string algorithm = this.keyAlg;
                // Unlike PKCS10Requisition, the algorithm is set before the CSP info, and there is
                // no registry check, so a missing COM class surfaces as a raw exception message.
                bool ok = cryptoAgent.CFCA_SetKeyAlgorithm(algorithm);
                if (!ok)
                {
                    string lastErrorDesc = cryptoAgent.GetLastErrorDesc();
                    retEntity.msg = lastErrorDesc;
                    return retEntity;
                }
                ok = cryptoAgent.CFCA_SetCSPInfo(this.keyLength, this.cspName);
                if (!ok)
                {
                    string lastErrorDesc = cryptoAgent.GetLastErrorDesc();
                    retEntity.msg = lastErrorDesc;
                    return retEntity;
                }
                // Precondition: the container from a prior successful PKCS10Requisition, or one
                // assigned by the caller, must be present.
                bool condition = this.containerName == "";
                if (condition)
                {
                    retEntity.msg = "密钥容器名称内容为空";
                    return retEntity;
                }
                ok = false;
                // certType 1 means a signature-only install; the default value of 2 and every
                // other value take the dual-certificate branch.
                bool isSignOnly = this.certType == 1;
                if (isSignOnly)
                {
                    ok = cryptoAgent.CFCA_ImportSignCert(1, signatureCert, this.containerName);
                    condition = !ok;
                    if (condition)
                    {
                        string lastErrorDesc = cryptoAgent.GetLastErrorDesc();
                        retEntity.msg = lastErrorDesc;
                        return retEntity;
                    }
                    retEntity.code = "200";
                }
                else
                {
                    // Both encryption inputs are checked before anything is imported, so a missing
                    // one leaves the container untouched; a null value is not equal to "" and
                    // passes these checks.
                    condition = (encryptionCert == "");
                    if (condition)
                    {
                        retEntity.msg = "加密证书公钥证书内容为空";
                        return retEntity;
                    }
                    condition = (encryptionPrivateKey == "");
                    if (condition)
                    {
                        retEntity.msg = "加密证书私钥数据为空";
                        return retEntity;
                    }
                    // In the dual branch the signature certificate is imported with type 2 instead
                    // of 1, and the encryption import only runs if it succeeds.
                    ok = cryptoAgent.CFCA_ImportSignCert(2, signatureCert, this.containerName);
                    condition = !ok;
                    if (condition)
                    {
                        string lastErrorDesc = cryptoAgent.GetLastErrorDesc();
                        retEntity.msg = lastErrorDesc;
                        return retEntity;
                    }
                    ok = cryptoAgent.CFCA_ImportEncryptCert(encryptionPrivateKey, encryptionCert, this.containerName, 3);
                    condition = !ok;
                    if (condition)
                    {
                        string lastErrorDesc = cryptoAgent.GetLastErrorDesc();
                        retEntity.msg = lastErrorDesc;
                        return retEntity;
                    }
                    retEntity.code = "200";
                }
            }
            catch (Exception ex)
            {
                // An exception leaves code unset, so callers see failure through the missing "200"
                // and read msg.
                retEntity.msg = ex.Message;
            }
            return retEntity;
        }

        /// <summary>
        /// "RSA" is the only value that sends PKCS10Requisition into its digest-dependent choice of
        /// request call.
        /// </summary>
        public string keyAlg { get; set; } = "RSA";

        public string digestAlg { get; set; } = "SHA1";

        /// <summary>
        /// Default 2 selects the dual-certificate path in InstallCert; 1 selects signature-only.
        /// </summary>
        public int certType { get; set; } = 2;

        /// <summary>
        /// Passed as-is to CFCA_SetCSPInfo together with cspName; the default of 0 is sent
        /// unchanged unless the caller sets it.
        /// </summary>
        public int keyLength { get; set; } = 0;

        public string cspName { get; set; } = "";

        /// <summary>
        /// A public field rather than a property; it is used as the subject of the generated
        /// request.
        /// </summary>
        public string subjectDN = "CN=certRequisition,O=CFCA TEST CA,C=CN";

        /// <summary>
        /// Overwritten by PKCS10Requisition on success and read by InstallCert as the import
        /// target.
        /// </summary>
        public string containerName { get; set; } = "";
    }
}
