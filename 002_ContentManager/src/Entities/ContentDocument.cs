using System;
using System.IO;
using System.Runtime.Serialization;

namespace ContentManager.Entities
{
    /// <summary>
    /// Clase que contiene la propiedades de los documentos a guardar en la BD
    /// </summary>
    [Serializable]
    public partial class ContentDocument
    {
        /// <summary>
        /// GUID del documento
        /// </summary>
        [DataMember]
        public String guidDocument { get; set; }

        /// <summary>
        /// Nombre del archivo
        /// </summary>
        [DataMember]
        public String filename { get; set; }

        /// <summary>
        /// Contenido del archivo
        /// </summary>
        public Stream content { get; set; }

        /// <summary>
        /// Tipo de documento
        /// </summary>
        [DataMember]
        public String documentType { get; set; }

        /// <summary>
        /// Fecha del documento
        /// </summary>
        [DataMember]
        public String documentDate { get; set; }

        /// <summary>
        /// Tipo de contenido
        /// </summary>
        [DataMember]
        public String contentType { get; set; }
    }
}
