using System;
using System.Runtime.Serialization;

namespace ContentManager.Entities
{
    /// <summary>
    /// Propiedades del documento a buscar
    /// </summary>
    public partial class DocumentSearch
    {
        /// <summary>
        /// GUID del documento
        /// </summary>
        [DataMember]
        public String guidDocument { get; set; }

        /// <summary>
        /// Tipo de documento
        /// </summary>
        [DataMember]
        public DBDocumentType dbDocumentType { get; set; }
    }
}
