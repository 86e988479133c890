namespace ContentManager.Entities
{
    /// <summary>
    /// Clase con algunas propiedas de las carpetas de contenido de una BD
    /// </summary>
    public class SizeDBEntity
    {
        /// <summary>
        /// Tamaño máximo de la BD
        /// </summary>
        public double maxSizeDB { get; set; }

        /// <summary>
        /// Tamaño del contenido de Documentos
        /// </summary>
        public double sizeDocContent { get; set; }

        /// <summary>
        /// Tamaño del contenido de otros
        /// </summary>
        public double sizeOtherContent { get; set; }
    }
}
