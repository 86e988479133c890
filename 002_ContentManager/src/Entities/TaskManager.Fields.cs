/*
 * Per-company task state kept in TaskDictionary: a cancellation source, the running task, a
 * counter and a size limit defaulting to 10.
 */
using System.Threading;
using System.Threading.Tasks;

namespace ContentManager.Entities
{
    public partial class TaskManager
    {
        public CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        public Task task = null;
        public int count = 0;
        public int maxSizeDB = 10;
    }
}
