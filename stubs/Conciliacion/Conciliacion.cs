// Stand-in for the Conciliacion library's access check and its serializer helper.
using System.IO;
using System.Xml.Serialization;

namespace Conciliacion
{
    public class ValidacionConciliacion
    {
        /// <summary>
        /// The access (licence) check of the reconciliation service. The stand-in validates no
        /// licence and grants nothing: it always answers false.
        /// </summary>
        public bool validarConciliacion(string urlService, string rfcSolicitud, ConsultaCFDI.Licenciamiento licenciamiento,
            int serviceID, Domain.ProxyInfo proxy)
        {
            return false;
        }
    }
}

namespace Conciliacion.Utilities
{
    public static class Serializer
    {
        public static string SerializeObject<T>(T objeto)
        {
            using (StringWriter escritor = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(escritor, objeto);
                return escritor.ToString();
            }
        }
    }
}
