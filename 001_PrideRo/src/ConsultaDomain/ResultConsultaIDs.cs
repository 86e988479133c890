/*
 * Returns the result of an ID query to COM clients. ResultConsultaIDs extends ResultBase, so
 * besides the inherited additional and licensing lists it carries an internal array of
 * BasicInfoCFDI records filled inside the assembly, read one at a time with getBasicInfo for
 * indexes 0 to BasicInfoLength-1. BasicInfoCFDI is a plain record of one document's identifiers,
 * issuer and receiver RFCs, folio, series, date, SAT cancellation flag and total.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using PrideRo.BaseDomain;

namespace PrideRo.ConsultaDomain
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iResultConsultaIDs))]
    [Guid("5D434E2E-CF37-4E80-8447-7FB21C26A7C3")]
    [ProgId("PrideRo.ResultConsultaIDs")]
    public class ResultConsultaIDs : ResultBase, iResultConsultaIDs
    {
        internal BasicInfoCFDI[] listaIDs;
        /// <summary>
        /// A separately set count; nothing here derives it from listaIDs, so whoever fills the
        /// array must keep it equal to the array length.
        /// </summary>
        private int basicInfoLength;

        public ResultConsultaIDs() { }

        public int BasicInfoLength
        {
            get { return basicInfoLength; }
            set { basicInfoLength = value; }
        }

        public BasicInfoCFDI getBasicInfo(int index)
        {
            try
            {
                return listaIDs[index];
            }
            catch (Exception ex)
            {
                // Covers an unset listaIDs and an out-of-range index alike, e.g. index 3 on a
                // three-entry array.
                throw new System.Exception("Error: índice incorrecto.");
            }
        }
    }

    /// <summary>
    /// One entry of the list above; each member is a plain value stored without checks.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iBasicInfoCFDI))]
    [Guid("40FD040E-E7E3-443F-BFFB-D6FC7DA8F591")]
    [ProgId("PrideRo.BasicInfoCFDI")]
    public class BasicInfoCFDI : iBasicInfoCFDI
    {
        private string idDocumento;
        private string uUID;
        private string rFCEmisor;
        private string rFCReceptor;
        private string folio;
        private string serie;
        private DateTime fechaDocumento;
        private bool canceladoSAT;
        private double total;

        public BasicInfoCFDI() { }

        public string IdDocumento
        {
            get { return idDocumento; }
            set { idDocumento = value; }
        }

        public string UUID
        {
            get { return uUID; }
            set { uUID = value; }
        }

        public string RFCEmisor
        {
            get { return rFCEmisor; }
            set { rFCEmisor = value; }
        }

        public string RFCReceptor
        {
            get { return rFCReceptor; }
            set { rFCReceptor = value; }
        }

        public string Folio
        {
            get { return folio; }
            set { folio = value; }
        }

        public string Serie
        {
            get { return serie; }
            set { serie = value; }
        }

        public DateTime FechaDocumento
        {
            get { return fechaDocumento; }
            set { fechaDocumento = value; }
        }

        public bool CanceladoSAT
        {
            get { return canceladoSAT; }
            set { canceladoSAT = value; }
        }

        public double Total
        {
            get { return total; }
            set { total = value; }
        }
    }//end BasicInfoCFDI
}
