/*
 * Converts objects from the Conciliacion library into PrideRo types and fills result objects
 * through late binding. The class has no fields, so its methods keep no state and can be called in
 * any order.
 */
using System;
using PrideRo.DocumentXMLDomain;
using Conciliacion.Domain;
using Conciliacion.BaseDomain;

namespace PrideRo
{
    class Operator
    {
        /// <summary>
        /// Copies fields one to one, except that ID becomes its string form and Total is cast to
        /// double.
        /// </summary>
        public DoctoXML fillDoctoXML(Conciliacion.DocumentXML.DoctoXML docto)
        {
            DoctoXML objDocto = new DoctoXML()
            {
                CodigoTipoDocto = docto.CodigoTipoDocto,
                FechaCreacion = docto.FechaCreacion,
                FechaDocto = docto.FechaDocto,
                FechaModificacion = docto.FechaModificacion.HasValue ? docto.FechaModificacion.Value : new DateTime(),
                ID = docto.ID.ToString(),
                RFCEmisor = docto.RFCEmisor,
                RFCReceptor = docto.RFCReceptor,
                UUID = docto.UUID,
                XMLDocto = docto.XMLDocto,
                Total = (double)docto.Total
            };

            return objDocto;
        }

        /// <summary>
        /// configuration.ProxyInfo must not be null, or this initializer throws.
        /// </summary>
        public static Conciliacion.Domain.ProxyInfo getProxy(Configuration configuration)
        { 
            Conciliacion.Domain.ProxyInfo objProxy = new Conciliacion.Domain.ProxyInfo()
            {
                Host = configuration.ProxyInfo.Host,
                Passwd = configuration.ProxyInfo.Passwd,
                Port = configuration.ProxyInfo.Port,
                Userid = configuration.ProxyInfo.Userid
            };

            return objProxy;
        }

        public static object setResultBase<T>(T response, Object resultBase, int tipoResult)
        {

            // Both objects are bound at run time. response needs the four members set below, and
            // resultBase needs the two arrays. Any missing member throws at run time rather than
            // at compile time.
            dynamic resBase = resultBase;
            dynamic res = response;

            res.informacionAdicional = resBase.InformacionAdicional;

            res.informacionLicenciamiento = resBase.InformacionLicenciamiento;

            // A null array gives 0, and an array with three entries gives 3.
            res.InformacionAdicionalLength = resBase.InformacionAdicional != null ?  resBase.InformacionAdicional.Length : 0;

            res.InformacionLicenciamientoLength = resBase.InformacionLicenciamiento != null ? resBase.InformacionLicenciamiento.Length : 0;

            return res;
        }

        public static ParamBaseServices getParamBase(Configuration configuration)
        {
            // Only the three certificate fields are copied, so RfcSolicitud and Licenciamiento do
            // not reach the parameters.
            ParamBaseServices paramBase = new ParamBaseServices()
            {
                certificadoCER = configuration.CertificadoCER,
                certificadoKEY = configuration.CertificadoKEY,
                certificadoPassword = configuration.CertificadoPassword
            };

            return paramBase;
        }
    }
}
