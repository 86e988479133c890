using System.ServiceModel;
using System.Runtime.Serialization;

namespace ContentManager.Entities
{
    /// <summary>
    /// Clase que se utiliza para los errores
    /// </summary>
    [DataContract]
    public class ContentFault
    {
    }
}
