/*
 * Late-bound COM (IDispatch) contract for a cancellation result: signature, issuer RFC, date and
 * folio acknowledgements.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo.CancelaDomain
{
    [Guid("BCD0BF5F-5FA2-4615-8AD1-C120C04BEEA0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iResultCancelacion
    {
        [DispId(203)]
        String Signature { get; set; }

        [DispId(204)]
        String RFCEmisor { get; set; }

        [DispId(205)]
        DateTime Fecha { get; set; }

        [DispId(206)]
        int FoliosLength { get; set; }

        /// <summary>
        /// Folios are read one at a time by index; the count is a separate settable property.
        /// </summary>
        [DispId(207)]
        AcuseFolios getFolio(int index);
    }
}
