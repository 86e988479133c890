/*
 * Exposes four web-service operations and a conciliation check to COM clients by translating
 * between the COM-visible PrideRo parameter and result types and the Conciliacion client types.
 * Each service call follows one path. It reads the shared configuration (license, proxy,
 * certificate and key settings, requesting RFC) and copies the caller's parameters into a
 * Conciliacion request. It points a ConsultingProvider at the given URL and calls the client with
 * Operator.getParamBase. It then copies the reply into a PrideRo result, mostly finishing with
 * Operator.setResultBase. Configuration should be assigned before these calls; when it is null,
 * license, proxy and RFC stay unset. Exceptions reach the caller, except in toBase64.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.EnterpriseServices;
using Conciliacion;
using Conciliacion.Domain;
using Conciliacion.ConsultaCFDI;
using Conciliacion.DocumentXML;
using Conciliacion.Validacion;
using Conciliacion.CancelacionCFD;
using PrideRo.BaseDomain;
using PrideRo.ConsultaDomain;
using PrideRo.DocumentXMLDomain;
using PrideRo.VerificaXMLDomain;
using PrideRo.CancelaDomain;

namespace PrideRo
{
    /// <summary>
    /// No class interface is generated, so COM clients bind through the iServices interface this
    /// class implements.
    /// </summary>
    [ProgId("PrideRo.Services")]
    [Guid("2E9C7973-B3AF-4AD7-AB01-1216672A94D5")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iServices))]
    [ComVisible(true)]
    public class Services : iServices
    {

        #region Agregado.ServWebCancelacion3.2
        /// <summary>
        /// Builds the license object for the Conciliacion client that matches the service number i,
        /// then copies the five license fields from configuration.Licenciamiento into it. The
        /// return type is object, and each caller casts it to the client type it asked for, so the
        /// number passed and the cast must name the same service. Every caller reaches here only
        /// after checking that configuration and its Licenciamiento are not null.
        /// </summary>
        private object getLicenciamiento(int i)
        {
            // dynamic lets the same five assignments below work on four unrelated Licenciamiento
            // types, with member binding resolved at run time.
            dynamic resp = null;

            switch (i)
            {
                case (int)TipoServicio.ConsultaCFDI:
                    resp = new Conciliacion.ConsultaCFDI.Licenciamiento();
                    break;
                case (int)TipoServicio.DocumentXML:
                    resp = new Conciliacion.DocumentXML.Licenciamiento();
                    break;
                case (int)TipoServicio.VerificaXML:
                    resp = new Conciliacion.Validacion.Licenciamiento();
                    break;
                case (int)TipoServicio.CancelacionCFD:
                    resp = new Conciliacion.CancelacionCFD.Licenciamiento();
                    break;
                default:
                    break;
            }

            resp.CodigoActivacion = configuration.Licenciamiento.CodigoActivacion;
            resp.CodigoSitio = configuration.Licenciamiento.CodigoSitio;
            resp.CompanyCode = configuration.Licenciamiento.CompanyCode;
            resp.Serial = configuration.Licenciamiento.Serial;
            resp.VersionTag = configuration.Licenciamiento.VersionTag;

            return resp;
        }
        #endregion

        #region Agregado.ServWebValidacion3.1
        /// <summary>
        /// Throws when the certificate or key setting is null, empty or whitespace. The UUID query,
        /// XML query, verification and cancellation calls run it before filling their request, so a
        /// blank value stops them before any network call. validarConciliacion does not call it.
        /// </summary>
        private void validaCer_Key()
        {
            if (string.IsNullOrWhiteSpace(configuration.CertificadoCER)||
                string.IsNullOrWhiteSpace(configuration.CertificadoKEY))
            {
                throw new Exception("Configuración CER ó KEY incorrecto. Verifique su información");
            }
        }
        #endregion

        #region Implementing interfase iServices

        /// <summary>
        /// Shared by every call on this instance; the setter stores the reference, so later changes
        /// to that object are seen by later calls.
        /// </summary>
        private Configuration configuration;
        public Configuration Configuration
        {
            get
            {
                return configuration;
            }
            set
            {
                configuration = value;
            }
        }

        /// <summary>
        /// Reads the whole file and returns it as a Base64 string. Any failure, such as a missing
        /// file or denied access, returns an empty string instead of throwing, and an empty file
        /// also gives an empty string.
        /// </summary>
        public string toBase64(string path)
        {
            try
            {
                return System.Convert.ToBase64String(File.ReadAllBytes(path));
            }
            catch 
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Queries the consultation service for CFDI identifiers matching the filters in parameters
        /// and maps each returned entry into a BasicInfoCFDI. Returns null when the client returns
        /// null. Otherwise listaIDs and BasicInfoLength stay at their defaults when no entries come
        /// back.
        /// </summary>
        public PrideRo.ConsultaDomain.ResultConsultaIDs consultarUUIDs(string urlService, ParametersConsultaUUID parameters, int TimeOut)
        {
            PrideRo.ConsultaDomain.ResultConsultaIDs result = null;

            try
            {
                ParamConsultaIDs paramConsIDs = new ParamConsultaIDs();
                ConsultingProvider endpoints = new ConsultingProvider();
                Conciliacion.ConsultaCFDI.ControlTag controlTag = null;
                //proxy
                Conciliacion.Domain.ProxyInfo proxy = null;
                //Licenciamiento
                if (configuration != null)
                {
                    #region Agregado.ServWebValidacion3.1
                    // The ControlTag is created whenever configuration exists, even without
                    // license data, so the client then gets a tag without a license rather than
                    // null.
                    controlTag = new Conciliacion.ConsultaCFDI.ControlTag();
                    if (configuration.Licenciamiento != null)
                    {
                        controlTag.licenciamiento = (Conciliacion.ConsultaCFDI.Licenciamiento)getLicenciamiento((int)TipoServicio.ConsultaCFDI);
                    }
                    #endregion

                    if (configuration.ProxyInfo != null)
                    {
                        proxy = Operator.getProxy(configuration);
                    }

                    #region Agregado.ServWebValidacion3.1
                    // Runs after license and proxy are prepared and before the RFC is copied; a
                    // blank certificate or key aborts the whole call here.
                    validaCer_Key();
                    #endregion
                    paramConsIDs.RFCSolicitud = configuration.RfcSolicitud;
                }

                if (parameters != null)
                {
                    // A negative ConsultarPor counts as not given and leaves the field at whatever
                    // the new ParamConsultaIDs holds.
                    if (parameters.ConsultarPor >= 0)
                    {
                        paramConsIDs.ConsultarPor = (int)parameters.ConsultarPor;
                    }
                    paramConsIDs.FechaFinal = parameters.FechaFinal;
                    paramConsIDs.FechaInicial = parameters.FechaInicial;
                    paramConsIDs.Serie = parameters.Serie;
                    paramConsIDs.TipoDocumento = parameters.TipoDocumento;
                }

                //Obtengo endpoints
                endpoints.endpoint = urlService;

                //Envio petición
                ConsultaUUID consultaUUIDS = new ConsultaUUID();
                // TimeOut passes through unchanged, and getParamBase is given the same
                // configuration, which may be null at this point.
                Conciliacion.ConsultaCFDI.ResultConsultaIDs resConsulta =
                    consultaUUIDS.Consultar(endpoints, controlTag, paramConsIDs, Operator.getParamBase(configuration), proxy, TimeOut);

                if (resConsulta != null)
                {
                    result = new PrideRo.ConsultaDomain.ResultConsultaIDs();
                    if (resConsulta.ListaIDs != null && resConsulta.ListaIDs.Length > 0)
                    {
                        result.listaIDs = new BasicInfoCFDI[resConsulta.ListaIDs.Length];
                        for (int i = 0; i < resConsulta.ListaIDs.Length; i++)
                        {
                            result.listaIDs[i] = new BasicInfoCFDI();
                            result.listaIDs[i].CanceladoSAT = resConsulta.ListaIDs[i].CanceladoSAT;
                            result.listaIDs[i].FechaDocumento = resConsulta.ListaIDs[i].FechaDocumento;
                            result.listaIDs[i].Folio = resConsulta.ListaIDs[i].Folio;
                            result.listaIDs[i].IdDocumento = resConsulta.ListaIDs[i].IdDocumento.ToString();
                            result.listaIDs[i].RFCEmisor = resConsulta.ListaIDs[i].RFCEmisor;
                            result.listaIDs[i].RFCReceptor = resConsulta.ListaIDs[i].RFCReceptor;
                            result.listaIDs[i].Serie = resConsulta.ListaIDs[i].Serie;
                            result.listaIDs[i].UUID = resConsulta.ListaIDs[i].UUID;
                            result.listaIDs[i].Total = (double)resConsulta.ListaIDs[i].Total;
                        }

                        // Set only inside this branch, so an empty or null list leaves it at its
                        // default.
                        result.BasicInfoLength = result.listaIDs.Length;
                    }

                    // setResultBase is given the result, the client reply and the service number,
                    // and its return is cast back to the concrete result type.
                    result = (PrideRo.ConsultaDomain.ResultConsultaIDs)Operator.setResultBase(result, resConsulta, (int)TipoServicio.ConsultaCFDI);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Retrieves XML documents for the UUIDs in parameters, each with its consulted document
        /// and any related documents, and converts each one through Operator.fillDoctoXML. Unlike
        /// the other calls, the license goes straight to the client rather than inside a
        /// ControlTag.
        /// </summary>
        public PrideRo.DocumentXMLDomain.ResultConsultaDocumentXML consultarXMLs(string urlService, ParametersConsultaXML parameters, int TimeOut)
        {
            PrideRo.DocumentXMLDomain.ResultConsultaDocumentXML result = null;

            try
            {
                ParamConsultaDocumentXML paramConsXML = new ParamConsultaDocumentXML();
                ConsultingProvider endpoints = new ConsultingProvider();
                Conciliacion.DocumentXML.Licenciamiento license = null;
                //proxy
                Conciliacion.Domain.ProxyInfo proxy = null;

                if (configuration != null)
                {
                    if (configuration.Licenciamiento != null)
                    {
                        license = (Conciliacion.DocumentXML.Licenciamiento)getLicenciamiento((int)TipoServicio.DocumentXML);
                    }

                    if (configuration.ProxyInfo != null)
                    {
                        proxy = Operator.getProxy(configuration);
                    }
                    #region Agregado.ServWebValidacion3.1
                    validaCer_Key();
                    #endregion
                    paramConsXML.RFCSolicitud = configuration.RfcSolicitud;
                }

                if (parameters != null)
                {
                    paramConsXML.CodigoTipoDoctoID = parameters.TipoDocumento;
                    paramConsXML.CodigoTipoDoctoRelacionado = parameters.codigoTipoDoctoRelacionado;
                    paramConsXML.ListaUUIDs = parameters.listaUUIDs;
                    // Negative TipoConsulta or TipoConsultaPorRelacion values count as not given
                    // and leave the request fields untouched.
                    if(parameters.TipoConsulta >= 0)
                    {
                        paramConsXML.TipoConsulta = (int)parameters.TipoConsulta;
                    }
                    if (parameters.TipoConsultaPorRelacion >= 0)
                    {
                        paramConsXML.TipoConsultaPorRelacion = (int)parameters.TipoConsultaPorRelacion;
                    }
                }

                //Obtengo endpoints
                endpoints.endpoint = urlService;

                //Envio petición
                ConsultaXML consultaXMLs = new ConsultaXML();
                Conciliacion.DocumentXML.ResultConsultaDocumentXML resConsultaXML =
                    consultaXMLs.ConsultarXML(endpoints, license, paramConsXML, Operator.getParamBase(configuration), proxy, TimeOut);
                if (resConsultaXML != null)
                {
                    result = new PrideRo.DocumentXMLDomain.ResultConsultaDocumentXML();
                    if (resConsultaXML.IDsDocumentXML != null && resConsultaXML.IDsDocumentXML.Length > 0)
                    {
                        result.iDsDocumentXML = new IDDocumentXML[resConsultaXML.IDsDocumentXML.Length];

                        for (int i = 0; i < resConsultaXML.IDsDocumentXML.Length; i++)
                        {
                            result.iDsDocumentXML[i] = new IDDocumentXML();
                            result.iDsDocumentXML[i].IDConsulta = resConsultaXML.IDsDocumentXML[i].IDConsulta;

                            // Either part of an entry may be absent. A null consulted document or
                            // a null or empty related list leaves the matching result field unset.
                            if (resConsultaXML.IDsDocumentXML[i].XmlDoctoConsulta != null)
                            {
                                result.iDsDocumentXML[i].XmlDoctoConsulta = new Operator().fillDoctoXML(resConsultaXML.IDsDocumentXML[i].XmlDoctoConsulta);
                            }
                            if (resConsultaXML.IDsDocumentXML[i].XmlDoctoRelacionados != null &&
                                resConsultaXML.IDsDocumentXML[i].XmlDoctoRelacionados.Length > 0)
                            {
                                result.iDsDocumentXML[i].xmlDoctoRelacionados =
                                    new PrideRo.DocumentXMLDomain.DoctoXML[resConsultaXML.IDsDocumentXML[i].XmlDoctoRelacionados.Length];
                                // Mirrors the array size, so three related documents give 3; with
                                // none it keeps its default.
                                result.iDsDocumentXML[i].XmlDoctoRelacionadosLength =
                                    resConsultaXML.IDsDocumentXML[i].XmlDoctoRelacionados.Length;

                                for (int j = 0; j < resConsultaXML.IDsDocumentXML[i].XmlDoctoRelacionados.Length; j++)
                                {
                                    result.iDsDocumentXML[i].xmlDoctoRelacionados[j] = new Operator().fillDoctoXML
                                        (resConsultaXML.IDsDocumentXML[i].XmlDoctoRelacionados[j]);
                                }
                            }
                        }

                        // Set only when at least one document came back; it stays 0 otherwise.
                        result.DocumentLength = resConsultaXML.IDsDocumentXML.Length;
                    }

                    // Copies the shared result fields even when no document came back, so the
                    // status still reaches the caller.
                    result = (PrideRo.DocumentXMLDomain.ResultConsultaDocumentXML)Operator.setResultBase(result, resConsultaXML, (int)TipoServicio.DocumentXML);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Sends the XML documents in parameters for validation and returns only the shared result
        /// fields that setResultBase fills; no per-document data is copied from the reply.
        /// </summary>
        public PrideRo.VerificaXMLDomain.ResultXmlComprobanteValidar verificarXML(string urlService, ParametersVerificaXML parameters, int TimeOut)
        {
            PrideRo.VerificaXMLDomain.ResultXmlComprobanteValidar result = null;
            try
            {
                ParamsCargaVerificacion paramVeri = new ParamsCargaVerificacion();
                ConsultingProvider endpoints = new ConsultingProvider();
                Conciliacion.Validacion.ControlTag ctrltag = null;
                //proxy
                Conciliacion.Domain.ProxyInfo proxy = null;
                if (configuration != null)
                {
                    ctrltag = new Conciliacion.Validacion.ControlTag();
                    if(configuration.Licenciamiento != null)
                    {
                        ctrltag.licenciamiento = (Conciliacion.Validacion.Licenciamiento)getLicenciamiento((int)TipoServicio.VerificaXML);
                    }
                    if (configuration.ProxyInfo != null)
                    {
                        proxy = Operator.getProxy(configuration);
                    }
                    #region Agregado.ServWebValidacion3.1
                    validaCer_Key();
                    #endregion

                    paramVeri.RFCSolicitud = configuration.RfcSolicitud;
                }

                if (parameters != null)
                {
                    // The caller's array reference is passed on as is; null parameters leave
                    // xmlComprobantes unset.
                    paramVeri.xmlComprobantes = parameters.xmlComprobantes;
                }

                //Obtengo endpoints
                endpoints.endpoint = urlService;

                CargaXML_Verificacion loadXMLverif = new CargaXML_Verificacion();
                Conciliacion.Validacion.ResultXmlComprobanteValidar resXMLvalida =
                    loadXMLverif.ValidarXMLs(endpoints, ctrltag, paramVeri, Operator.getParamBase(configuration), proxy, TimeOut);
                if (resXMLvalida != null)
                {
                    result = new PrideRo.VerificaXMLDomain.ResultXmlComprobanteValidar();
                    result = (PrideRo.VerificaXMLDomain.ResultXmlComprobanteValidar)Operator.setResultBase(result, resXMLvalida, (int)TipoServicio.VerificaXML);
                }

            }
            catch(Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Asks the cancellation service to cancel the UUIDs in parameters and maps the
        /// acknowledgment it returns: date, issuer RFC, serialized signature and per-UUID status.
        /// Unlike the other calls, this result does not go through Operator.setResultBase.
        /// </summary>
        public ResultCancelacion cancelarCFD(string urlService, ParametersCancelacion parameters, int TimeOut)
        {
            ResultCancelacion result = null;

            try
            {
                Cancelacion cancelRequest = new Cancelacion();
                ConsultingProvider endpoints = new ConsultingProvider();
                // Created up front, so the client gets a ControlTag even when configuration is
                // null.
                Conciliacion.CancelacionCFD.ControlTag ctrlTag = new Conciliacion.CancelacionCFD.ControlTag();
                //proxy
                Conciliacion.Domain.ProxyInfo proxy = null;
                if (configuration != null)
                {
                    ctrlTag = new Conciliacion.CancelacionCFD.ControlTag();
                    if(configuration.Licenciamiento != null)
                    {
                        ctrlTag.licenciamiento = (Conciliacion.CancelacionCFD.Licenciamiento)getLicenciamiento((int)TipoServicio.CancelacionCFD);
                    }
                    if (configuration.ProxyInfo != null)
                    {
                        proxy = Operator.getProxy(configuration);
                    }
                    #region Agregado.ServWebValidacion3.1
                    validaCer_Key();
                    #endregion
                    // The configured requesting RFC is sent as the issuer RFC of the cancellation.
                    cancelRequest.rfcEmisor = configuration.RfcSolicitud;
                }
                
                if(parameters != null)
                {
                    cancelRequest.Fecha = parameters.fecha;
                    if(parameters.foliosCancelacion != null && parameters.foliosCancelacion.Length > 0)
                    {
                        cancelRequest.Folios = new CancelacionFolios[parameters.foliosCancelacion.Length];

                        // Makes one CancelacionFolios per UUID in the caller's order; for example,
                        // two UUIDs give Folios[0] and Folios[1].
                        for(int i = 0; i<cancelRequest.Folios.Length; i++)
                        {
                            cancelRequest.Folios[i] = new CancelacionFolios();
                            cancelRequest.Folios[i].UUID = parameters.foliosCancelacion[i];
                        }
                    }
                }

                //Obtengo endpoints
                endpoints.endpoint = urlService;
                CancelacionCFD_Service cancelCFD = new CancelacionCFD_Service();
                Conciliacion.CancelacionCFD.Acuse res =
                    cancelCFD.cancelaCFDSignature(endpoints, ctrlTag, cancelRequest, Operator.getParamBase(configuration), proxy, TimeOut);
                if (res != null)
                {
                    result = new ResultCancelacion();
                    result.Fecha = res.Fecha;
                    result.RFCEmisor = res.RfcEmisor;
                    // If the signature fails to serialize, it becomes an empty string, so the rest
                    // of the acknowledgment is still returned.
                    try
                    {
                        result.Signature = Conciliacion.Utilities.Serializer.SerializeObject<Conciliacion.CancelacionCFD.SignatureType>(res.Signature);
                    }
                    catch
                    {
                        result.Signature = string.Empty;
                    }
                    if(res.Folios != null && res.Folios.Length > 0)
                    {
                        // Set before the array and used as the loop bound; it stays at its default
                        // when no folios come back.
                        result.FoliosLength = res.Folios.Length;

                        result.folios = new PrideRo.CancelaDomain.AcuseFolios[res.Folios.Length];

                        for(int i = 0; i< result.FoliosLength; i++)
                        {
                            result.folios[i] = new PrideRo.CancelaDomain.AcuseFolios();
                            result.folios[i].EstatusUUID = res.Folios[i].EstatusUUID;
                            result.folios[i].UUID = res.Folios[i].UUID;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Asks the service at urlService whether conciliation is allowed for the configured RFC
        /// and the given serviceID, sending the ConsultaCFDI license type. It needs no certificate
        /// settings. With a null configuration it sends an empty RFC and no license or proxy.
        /// </summary>
        public bool validarConciliacion(string urlService, int serviceID)
        {
            Conciliacion.ConsultaCFDI.Licenciamiento license = null;
            //proxy
            Conciliacion.Domain.ProxyInfo proxy = null;
            string rfcSolicitud = "";

            if (configuration != null)
            {
                rfcSolicitud = configuration.RfcSolicitud;
                if (configuration.Licenciamiento != null)
                {
                    license = (Conciliacion.ConsultaCFDI.Licenciamiento)getLicenciamiento((int)TipoServicio.ConsultaCFDI);
                }

                if (configuration.ProxyInfo != null)
                {
                    proxy = Operator.getProxy(configuration);
                }
            }
            try
            {
                ValidacionConciliacion valCon = new ValidacionConciliacion();
                // The RFC is upper-cased before sending, so abc010101xyz goes out as ABC010101XYZ.
                return valCon.validarConciliacion(urlService, rfcSolicitud.ToUpper(), license, serviceID, proxy);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
