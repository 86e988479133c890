namespace ContentManager.Entities
{
    /// <summary>
    /// Clase con la informacion de la BD
    /// </summary>
    public class DBDetails
    {
        /// <summary>
        /// Espacio disponible de la BD
        /// </summary>
        public double freeSpaceMb { get; set; }

        /// <summary>
        /// Espacio utilizado por la BD
        /// </summary>
        public double usedSpaceMb { get; set; }

        /// <summary>
        /// Tamaño total de la BD
        /// </summary>
        public double databaseSize { get; set; }

        /// <summary>
        /// Tamaño de los datos de la BD
        /// </summary>
        public double dataSize { get; set; }
    }
}
