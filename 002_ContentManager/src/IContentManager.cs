/*
 * Declares the WCF service contract for storing, reading and deleting company documents, plus two
 * enums. DocumentType lists content kinds, and its Description attributes hold each display name.
 * DBDocumentType selects which on-disk folder and counter set ContentFSUtil uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using ContentManager.Entities;
using System.ComponentModel;
using System.Collections;

namespace ContentManager
{
    public enum DocumentType
    {
        [Description("Na")]
        NA,
        [Description("Cfd")]
        CFD,
        [Description("Cfdi")]
        CFDI,
        [Description("Certificate")]
        CERTIFICATE,
        [Description("Metadata")]
        METADATA,
        [Description("Acuse")]
        ACUSE,
        [Description("TimbreFiscal")]
        TIMBREFISCAL,
        [Description("ValidationResult")]
        VALIDATIONRESULT,
        [Description("Other")]
        OTHER,
        [Description("Polizas")]
        POLIZAS,
        [Description("Balanza")]
        BALANZA,
        [Description("CatalogoCuentas")]
        CATALOGOCUENTAS,
        [Description("Retenciones")]
        RETENCIONES,
        [Description("AuxiliarFolios")]
        AUXILIARFOLIOS,
        [Description("AuxiliarCtas")]
        AUXILIARCTAS,
        [Description("DPIVA")]
        DPIVA,
        [Description("AcuseDPIVA")]
        ACUSEDPIVA,
        [Description("Nomina")]
        NOMINA,
        [Description("Pago")]
        PAGO,
        [Description("Undefined")]
        UNDEFINED
    }

    /// <summary>
    /// ContentFSUtil tests only for DOCUMENT; OTHER and UNDEFINED both resolve to the other-content
    /// folder and counters.
    /// </summary>
    public enum DBDocumentType
    {
        DOCUMENT,
        OTHER,
        UNDEFINED        
    }

    [ServiceContract]
    public interface IContentManager
    {
        [OperationContract]
        void writeContentDocs(String guidCompany, List<ContentDocument> documents);

        /// <summary>
        /// documentType and documentDate arrive as strings, not as the DocumentType enum, so
        /// callers pass text that must be interpreted.
        /// </summary>
        [OperationContract]
        Boolean writeContentDoc(String guidCompany, String guidDoc, String filename, Stream content, String documentType, String documentDate);

        [OperationContract]
        IEnumerable<ContentDocument> getContentDocs(String guidCompany, List<DocumentSearch> guidDocs);

        /// <summary>
        /// keepFile travels with the delete request alongside the document type as a string.
        /// </summary>
        [OperationContract]
        Boolean deleteContentDoc(String guidCompany, String guidDoc, String documentType, Boolean keepFile);
    }    
}
