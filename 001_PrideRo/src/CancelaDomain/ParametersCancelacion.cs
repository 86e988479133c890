/*
 * Carries a date and a folio list as input; the list arrives from COM through setFolios as a
 * SAFEARRAY of BSTR strings, is marshalled to a string[] and is stored as given in the internal
 * foliosCancelacion.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo.CancelaDomain
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces (typeof(iParametersCancelacion))]
    [Guid("62A150DE-A200-409D-97DB-F92657331CA8")]
    [ProgId("PrideRo.Cancelacion")]
    public class ParametersCancelacion : iParametersCancelacion
    {
        internal string[] foliosCancelacion;
        /// <summary>
        /// This public field and the Fecha property read and write the same value.
        /// </summary>
        public DateTime fecha;

        public DateTime Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }

        public void setFolios([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]string[] folios) { foliosCancelacion = folios; }
    }
}
