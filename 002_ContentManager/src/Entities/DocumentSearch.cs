using System;

namespace ContentManager.Entities
{
    /// <summary>
    /// Propiedades del documento a buscar
    /// </summary>
    public class DocumentSearch
    {
        /// <summary>
        /// GUID del documento
        /// </summary>
        public String guidDocument { get; set; }

        /// <summary>
        /// Tipo de documento
        /// </summary>
        public DBDocumentType dbDocumentType { get; set; }
    }
}
