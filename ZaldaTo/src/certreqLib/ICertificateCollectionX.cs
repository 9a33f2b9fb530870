/*
 * Declares the COM interface of the certificate collection as an embedded interop type, so calls
 * go through COM by dispatch ID. GetCertX sets CF_KeyUsage and CryptoInterface, then either calls
 * CreateCertificateBase64, or calls Load and reads Size certificates through GetAt.
 */
namespace certreqLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("74191BDB-BDDE-4BB3-B4A1-B08FE3B0BB32")]
    [TypeIdentifier()]
    public interface ICertificateCollectionX {
        
        [DispId(1)]
        int CF_KeyUsage {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1)]
            set;
        }
        
        [DispId(4)]
        int Size {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
        }
        
        /// <summary>
        /// Callers pass indexes from 0 up to Size - 1 after Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CertificateX GetAt([In()] int pos);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CertificateX CreateCertificateBase64([In()] [MarshalAs(UnmanagedType.BStr)] string data);
        
        [DispId(11)]
        int CryptoInterface {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(11)]
            set;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        int Load();
    }
}
