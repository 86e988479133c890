using System;
using System.IO;

namespace ContentManager.Entities
{
    /// <summary>
    /// Clase que contiene la propiedades de los documentos a guardar en la BD
    /// </summary>
    [Serializable]
    public class ContentDocument
    {
        /// <summary>
        /// GUID del documento
        /// </summary>
        public String guidDocument { get; set; }

        /// <summary>
        /// Nombre del archivo
        /// </summary>
        public String filename { get; set; }

        /// <summary>
        /// Contenido del archivo
        /// </summary>
        public Stream content { get; set; }

        /// <summary>
        /// Tipo de documento
        /// </summary>
        public String documentType { get; set; }

        /// <summary>
        /// Fecha del documento
        /// </summary>
        public String documentDate { get; set; }

        /// <summary>
        /// Tipo de contenido
        /// </summary>
        public String contentType { get; set; }
    }
}
