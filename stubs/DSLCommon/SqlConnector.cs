// Stand-in for DSLCommon.SQLStorage, the maker's data-access library (not available here): only the members
// ContentManager calls. Connection strings come from the running program's config; the document types map to the
// DOCUMENT or OTHER database as ContentManager's own list of types does.
using System;
using System.Configuration;
using System.Linq;

namespace DSLCommon.SQLStorage
{
    public static class SqlConnector
    {
        private static readonly string[] documentTypes = { "CFD", "CFDI", "RETENCIONES", "NOMINA", "PAGO" };
        private static readonly string[] otherTypes = { "NA", "CERTIFICATE", "METADATA", "ACUSE", "TIMBREFISCAL", "VALIDATIONRESULT", "OTHER", "POLIZAS",
            "BALANZA", "CATALOGOCUENTAS", "AUXILIARFOLIOS", "AUXILIARCTAS", "DPIVA", "ACUSEDPIVA", "UNDEFINED" };

        public static string getConnectionString(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            return settings == null ? null : settings.ConnectionString;
        }

        /// <summary>
        /// The database ("DOCUMENT" or "OTHER") that holds a document type, in any case; "" for an unknown type
        /// </summary>
        public static string getBDDocumentType(string documentType)
        {
            if (documentTypes.Contains(documentType, StringComparer.OrdinalIgnoreCase))
                return "DOCUMENT";
            return otherTypes.Contains(documentType, StringComparer.OrdinalIgnoreCase) ? "OTHER" : "";
        }
    }
}
