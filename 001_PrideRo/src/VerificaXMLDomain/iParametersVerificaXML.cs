using System;
using System.Runtime.InteropServices;

namespace PrideRo.VerificaXMLDomain
{
    /// <summary>
    /// Holds invoice XML texts submitted for verification.
    /// </summary>
    [Guid("57822251-8F87-4417-B108-D72168DC52A6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iParametersVerificaXML
    {
        /// <summary>
        /// Each element holds one complete invoice XML, passed as a BSTR of a SAFEARRAY.
        /// </summary>
        [DispId (601)]
        void setXmlComprobantes([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR), In] String[] xmlComprobantes);
    }
}
