using System;
using System.Runtime.InteropServices;

namespace PrideRo.CancelaDomain
{
    /// <summary>
    /// Late-bound callers reach members through IDispatch, so this GUID and every DispId must stay
    /// fixed once clients are built.
    /// </summary>
    [Guid("0D436372-141C-482C-9752-DF2D9C6DCC83")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iParametersCancelacion
    {
        /// <summary>
        /// Folios arrive as a SAFEARRAY of BSTRs and are only read here.
        /// </summary>
        [DispId(208)]
        void setFolios([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR), In] string[] folios);

        [DispId(209)]
        DateTime Fecha { get; set; }

    }
}
