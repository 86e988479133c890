using System;
using System.Runtime.InteropServices;

namespace PrideRo.ConsultaDomain
{
    /// <summary>
    /// Filter for listing invoice IDs; the dates are kept as strings and are never parsed or
    /// range-checked here.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface iParametersConsultaUUID
    {
        /// <summary>
        /// Whatever string the caller sends is stored; its format is only enforced, if at all, by
        /// code that reads it.
        /// </summary>
        string FechaInicial { get; set; }

        string FechaFinal { get; set; }

        TipoConsulta ConsultarPor { get; set; }

        string TipoDocumento { get; set; }

        string Serie { get; set; }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iParametersConsultaUUID))]
    [Guid("D7DE5BFA-C525-4B5B-9C5B-F3D3A1B92CE6")]
    [ProgId("PrideRo.ParametersConsultaUUID")]
    public class ParametersConsultaUUID : iParametersConsultaUUID
    {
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
