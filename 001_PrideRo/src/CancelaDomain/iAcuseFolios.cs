/*
 * Pairs a UUID with its status text for COM clients, through IDispatch DispIds 201 and 202.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo.CancelaDomain
{
    [GuidAttribute("5A4F088A-1123-489B-9733-C1809DDD50FE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iAcuseFolios
    {
        [DispId(201)]
        String UUID { get; set; }
        [DispId(202)]
        String EstatusUUID { get; set; }
    }
}
