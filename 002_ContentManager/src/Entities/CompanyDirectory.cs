using ContentManager.Common;

namespace ContentManager.Entities
{
    /// <summary>
    /// Clase con las propiedades de las carpetas de la compañia
    /// </summary>
    public class CompanyDirectory
    {
        /// <summary>
        /// Lista con las carpetas y la fecha de creacion de los documentos
        /// </summary>
        public FolderDictionary documentFolder { get; set; }

        /// <summary>
        /// Lista con las carpetas y la fecha de creacion de las carpetas de otros
        /// </summary>
        public FolderDictionary otherFolder { get; set; }
    }
}
