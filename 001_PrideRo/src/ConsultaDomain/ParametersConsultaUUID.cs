/*
 * Holds the filters for a UUID query: a start and an end date kept as raw strings, the
 * TipoConsulta selector, a document type and a series. Nothing here parses the date strings or
 * checks that the start comes before the end, so whatever text is set is stored unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo.ConsultaDomain
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iParametersConsultaUUID))]
    [Guid("D7DE5BFA-C525-4B5B-9C5B-F3D3A1B92CE6")]
    [ProgId("PrideRo.ParametersConsultaUUID")]
    public class ParametersConsultaUUID : iParametersConsultaUUID
    {
        /// <summary>
        /// Kept as strings, unlike the DateTime date members of the result classes.
        /// </summary>
        private string fechaInicial;
        private string fechaFinal;
        private TipoConsulta consultarPor;
        private string tipoDocumento;
        private string serie;

        public ParametersConsultaUUID()
        { }

        public string FechaInicial
        {
            get { return fechaInicial; }
            set { fechaInicial = value; }
        }

        public string FechaFinal
        {
            get { return fechaFinal; }
            set { fechaFinal = value; }
        }

        public TipoConsulta ConsultarPor
        {
            get { return consultarPor; }
            set { consultarPor = value; }
        }

        public string TipoDocumento
        {
            get { return tipoDocumento; }
            set { tipoDocumento = value; }
        }

        public string Serie
        {
            get { return serie; }
            set { serie = value; }
        }
    }//ENDParametersConsultaUUID
}
