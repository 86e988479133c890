/*
 * IDispatch COM view of one stored XML document: its keys, parties, type code, document date,
 * total, and creation and modification timestamps.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo.DocumentXMLDomain
{
    [Guid("7D03A2C5-6CDA-40F0-88CE-BF4D84D0D0D6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iDoctoXML
    {

    #region members

        [DispId(512)]
        String ID { get; set; }

        [DispId(513)]
        String UUID { get; set; }

        /// <summary>
        /// Holds the whole XML text as a single string.
        /// </summary>
        [DispId(514)]
        String XMLDocto { get; set; }

        [DispId(515)]
        String RFCEmisor { get; set; }

        [DispId (516)]
        String RFCReceptor { get; set; }

        [DispId (517)]
        DateTime FechaDocto { get; set; }

        [DispId (518)]
        String CodigoTipoDocto { get; set; }

        /// <summary>
        /// FechaCreacion and FechaModificacion are separate properties from FechaDocto, and all
        /// three are DateTime.
        /// </summary>
        [DispId (519)]
        DateTime FechaCreacion { get; set; }

        [DispId (520)]
        DateTime FechaModificacion { get; set; }

        [DispId (521)]
        Double Total { get; set; }

    #endregion
    }
}
