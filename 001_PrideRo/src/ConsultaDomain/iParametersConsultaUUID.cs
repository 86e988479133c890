/*
 * IDispatch COM contract holding the filters for an identifier query: a date range, what to query
 * by, a document type and a series.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo.ConsultaDomain
{
    [Guid("A017980A-7948-4E75-8EFE-525420CF8366")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iParametersConsultaUUID
    {
        /// <summary>
        /// Both dates are passed as strings, not DateTime.
        /// </summary>
        [DispId(401)]
        String FechaInicial { get; set; }
        
        [DispId (402)]
        String FechaFinal { get; set; }

        [DispId (403)]
        TipoConsulta ConsultarPor { get; set; }

        [DispId (404)]
        String TipoDocumento { get; set; }

        [DispId (405)]
        String Serie { get; set; }

    }
}
