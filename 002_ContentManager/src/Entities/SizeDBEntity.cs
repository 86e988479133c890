using System.Runtime.Serialization;

namespace ContentManager.Entities
{
    /// <summary>
    /// Clase con algunas propiedas de las carpetas de contenido de una BD
    /// </summary>
    [DataContract]
    public class SizeDBEntity
    {
        /// <summary>
        /// Tamaño máximo de la BD
        /// </summary>
        [DataMember]
        public double maxSizeDB { get; set; }

        /// <summary>
        /// Tamaño del contenido de Documentos
        /// </summary>
        [DataMember]
        public double sizeDocContent { get; set; }

        /// <summary>
        /// Tamaño del contenido de otros
        /// </summary>
        [DataMember]
        public double sizeOtherContent { get; set; }
    }
}
