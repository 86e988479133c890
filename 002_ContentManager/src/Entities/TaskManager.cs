using System;
using System.Threading;
using System.Threading.Tasks;

namespace ContentManager.Entities
{
    /// <summary>
    /// Clase que ayuda a identificar los hilos responsables del control de documentos
    /// </summary>
    public partial class TaskManager
    {
        /// <summary>
        /// Token encargado de cancelar los hilos del control de documentos
        /// </summary>
        public CancellationTokenSource tokenSource;

        /// <summary>
        /// Variable para el control del documento del proceso principal
        /// </summary>
        public Task taskDocument { get; set; }

        /// <summary>
        /// Variable para el control del documento del proceso secundario
        /// </summary>
        public Task taskOther { get; set; }

        /// <summary>
        /// Variable que indica que si se ha realizado el proceso documental inicial
        /// </summary>
        public Boolean isMoveDocument { get; set; }

        /// <summary>
        /// Variable que indica si se ha realizado el proceso secundario inicial
        /// </summary>
        public Boolean isMoveOther { get; set; }

    }
}
