/*
 * Holds the licence values a client sets: a serial, an activation code, a site code, a version tag
 * and a company code. It is reached through Configuration.Licenciamiento, and every member is a
 * plain string get/set with no validation, so null or empty values are stored as given. As with
 * the other COM-visible classes here, its Guid and ProgId are the fixed identifiers COM clients
 * use to create it, so changing them breaks clients registered against the old ones.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iLicenciamiento))]
    [Guid("FCD895A2-002B-47AB-83A6-13D3C613BF66")]
    [ProgId("PrideRo.Licenciamiento")]
    public class Licenciamiento : iLicenciamiento
    {
        private string serial;
        private string codigoActivacion;
        private string codigoSitio;
        private string versionTag;
        private string companyCode;

        public Licenciamiento()
        { }

        public string Serial
        {
            get { return serial; }
            set { serial = value; }
        }

        public string CodigoActivacion
        {
            get { return codigoActivacion; }
            set { codigoActivacion = value; }
        }

        public string CodigoSitio
        {
            get { return codigoSitio; }
            set { codigoSitio = value; }
        }

        public string VersionTag
        {
            get { return versionTag; }
            set { versionTag = value; }
        }

        public string CompanyCode
        {
            get { return companyCode; }
            set { companyCode = value; }
        }
    }//ENDLicenciamiento
}
