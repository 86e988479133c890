/*
 * Pairs one folio UUID with its status string; ResultCancelacion keeps an array of these in its
 * folios field and returns them one by one through getFolio, and both values are stored unchecked.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo.CancelaDomain
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iAcuseFolios))]
    [Guid("21E0B95A-0317-42EA-BF7A-19ADF57D1F63")]
    [ProgId("PrideRo.AcuseFolios")]
    public class AcuseFolios : iAcuseFolios
    {
        private string uUID;
        private string estatusUUID;
        
        public string UUID
        {
            get { return uUID; }
            set { uUID = value; }
        }

        public string EstatusUUID
        {
            get { return estatusUUID; }
            set { estatusUUID = value; }
        }
    }
}
