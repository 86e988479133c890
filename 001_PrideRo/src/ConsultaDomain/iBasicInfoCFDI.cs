/*
 * IDispatch COM view of one CFDI returned by a query: its identifiers, issuer and receiver RFC,
 * series and folio, document date, total and a SAT cancellation flag.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo.ConsultaDomain
{
    [Guid("1916787A-BAD3-4F41-991C-CAEEF473F9D1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iBasicInfoCFDI
    {
        /// <summary>
        /// DispIds 408–416 follow on from 406 and 407 in the identifier-query result interface.
        /// </summary>
        [DispId(408)]
        Boolean CanceladoSAT { get; set; }

        [DispId(409)]
        String IdDocumento { get; set; }

        [DispId(410)]
        String UUID { get; set; }

        [DispId(411)]
        String RFCEmisor { get; set; }

        [DispId(412)]
        String RFCReceptor { get; set; }

        [DispId(413)]
        String Folio { get; set; }

        [DispId(414)]
        String Serie { get; set; }

        [DispId(415)]
        DateTime FechaDocumento { get; set; }

        [DispId(416)]
        Double Total { get; set; }

    }
}
