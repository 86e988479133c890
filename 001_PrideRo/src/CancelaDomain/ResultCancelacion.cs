/*
 * Holds a cancellation outcome for COM callers: issuer RFC, date, a signature string and an
 * internal array of AcuseFolios entries filled inside the assembly. Clients loop from 0 to
 * FoliosLength-1 and call getFolio for each entry, since the array has no public accessor.
 */
using System;
using System.Xml.Serialization;
using PrideRo.BaseDomain;
using System.Runtime.InteropServices;

namespace PrideRo.CancelaDomain
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iResultCancelacion))]
    [Guid("B7C49D4F-5FC1-40C3-901C-3A4BC3C19E1C")]
    [ProgId("PrideRo.ResultCancelacion")]
    public class ResultCancelacion : iResultCancelacion
    {
        internal AcuseFolios[] folios;
        private string signature;
        private string rFCEmisor;
        private DateTime fecha;
        /// <summary>
        /// Set separately from folios; nothing here keeps it equal to folios.Length.
        /// </summary>
        private int foliosLength;

        public int FoliosLength
        {
            get { return foliosLength; }
            set { foliosLength = value; }
        }

        public DateTime Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }

        public string RFCEmisor
        {
            get { return rFCEmisor; }
            set { rFCEmisor = value; }
        }

        public string Signature
        {
            get { return signature; }
            set { signature = value; }
        }

        public AcuseFolios getFolio(int index)
        {
            try
            {
                return folios[index];
            }
            catch (Exception ex)
            {
                // A null folios array and an out-of-range index both surface as this one message.
                throw new System.Exception("Error: índice incorrecto.");
            }
        }
    }//END ResultCancelacion
}
