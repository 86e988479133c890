using System;

namespace ContentManager.Entities
{
    /// <summary>
    /// Clase con los datos de un documento guardado en la BD (un NULL de la BD se lee como cadena vacia)
    /// </summary>
    public class DocContent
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
        /// Tipo de documento
        /// </summary>
        public String documentType { get; set; }

        /// <summary>
        /// Contenido del documento; vacio cuando esta en el File System
        /// </summary>
        public String content { get; set; }

        /// <summary>
        /// Subcarpeta del File System; vacia cuando el contenido esta en la BD
        /// </summary>
        public String subDirectory { get; set; }

        /// <summary>
        /// Fecha del documento
        /// </summary>
        public String documentDate { get; set; }
    }
}
