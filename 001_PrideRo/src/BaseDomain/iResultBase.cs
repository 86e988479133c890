/*
 * COM-visible, late-bound contract for result objects: two count properties give how many
 * additional and licensing info strings exist, and the indexed getters read them by position.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo.BaseDomain
{
    [GuidAttribute("76C09F2F-7DDA-40FC-963B-21708044ABA0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iResultBase
    {
        [DispId(101)]
        int InformacionAdicionalLength { get; set; }

        [DispId(102)]
        int InformacionLicenciamientoLength { get; set; }

        [DispId(103)]
        String getInfoAdicional(int index);

        [DispId(104)]
        String getInfoLicenciamiento(int index);
    }
}
