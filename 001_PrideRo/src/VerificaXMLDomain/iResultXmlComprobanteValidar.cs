using System;
using System.Runtime.InteropServices;

namespace PrideRo.VerificaXMLDomain
{
    /// <summary>
    /// Result of checking invoice XML texts; it adds no members, the shared result fields are
    /// read through iResultBase.
    /// </summary>
    [Guid("DE85B434-8F1D-4D3A-9392-3704529DE9F5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iResultXmlComprobanteValidar
    {
    }
}
