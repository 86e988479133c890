/*
 * Defines the COM-visible parameter and result types for XML verification. A caller fills
 * ParametersVerificaXML through its setter, the service layer reads the stored array, and the
 * reply comes back as a ResultXmlComprobanteValidar that carries only what ResultBase provides.
 */
using System;
using System.Xml.Serialization;

using Conciliacion;
using System.Runtime.InteropServices;
using System.EnterpriseServices;

namespace PrideRo.VerificaXMLDomain
{
    [ProgId("PrideRo.ParametersVerificaXML")]
    [Guid("43023ED7-F3D6-4CE0-898D-CA9A322CC473")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iParametersVerificaXML))]
    public class ParametersVerificaXML : iParametersVerificaXML
    {
        /// <summary>
        /// Internal, so COM callers can only fill it through setXmlComprobantes; it stays null
        /// until that is called.
        /// </summary>
        internal string[] xmlComprobantes;

        public ParametersVerificaXML()
        {

        }

        /// <summary>
        /// The array arrives as a SAFEARRAY of BSTRs. It is kept as given and
        /// read by Services.verificarXML.
        /// </summary>
        public void setXmlComprobantes([In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]string[] comprobantesXML)
        {
            this.xmlComprobantes = comprobantesXML;
        }
    }

    /// <summary>
    /// Adds no members of its own; all result data comes from ResultBase, filled by
    /// Operator.setResultBase.
    /// </summary>
    [ProgId("PrideRo.ResultXmlComprobanteValidar")]
    [Guid("AEE3AAB6-B8A9-405E-BC17-D9D6470ABD80")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iResultXmlComprobanteValidar))]
    public class ResultXmlComprobanteValidar : PrideRo.BaseDomain.ResultBase, iResultXmlComprobanteValidar
    {
        public ResultXmlComprobanteValidar()
        {

        }
    }
}
