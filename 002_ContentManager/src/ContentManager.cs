using ContentManager.Common;
using ContentManager.Database;
using ContentManager.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ContentManager
{
    /// <summary>
    /// Clase que implementa cada uno de los metodos de la interfaz
    /// </summary>
    public class ContentManager : IContentManager
    {
        #region IContentManager

        /// <summary>
        /// Implementacion del metodo que se utiliza para eliminar un documento
        /// </summary>
        /// <param name="guidCompany">GUID de la compañia</param>
        /// <param name="guidDoc">GUID del documento</param>
        /// <param name="documentType">Tipo de documento</param>
        /// <param name="keepFile">Valor que indica si se debe eliminar el archivo de la BD</param>
        /// <returns>Valor que indica si el proceso se realizo satisfactoriamente</returns>
        public bool deleteContentDoc(string guidCompany, string guidDoc, string documentType, bool keepFile)
        {
            // Only an exact empty string is rejected; a null GUID throws here instead of logging,
            // and whitespace passes through to the database.
            if (guidCompany.Equals(String.Empty))
            {
                LoggerMessage<ContentManager>.loggerError(MethodBase.GetCurrentMethod().Name, "No viene especificado un GUID de la empresa", this);
                return false;
            }

            if (guidDoc.Equals(String.Empty))
            {
                LoggerMessage<ContentManager>.loggerError(MethodBase.GetCurrentMethod().Name, "No viene especificado un GUID del documento", this);
                return false;
            }

            // A database handle is built per call from the company GUID, so each company's
            // documents are reached only through its own instance.
            ContentDatabase content = new ContentDatabase(guidCompany);
            return content.deleteDocument(guidDoc, documentType, keepFile);
        }

        /// <summary>
        /// Implementacion del metodo que se usa para obtener los documentos que vienen en la lista
        /// </summary>
        /// <param name="guidCompany">GUID del documento</param>
        /// <param name="guidDocs">Lista de GUIDS de los documentos a recuperar</param>
        /// <returns>Lista con los documentos del contenido</returns>
        public IEnumerable<ContentDocument> getContentDocs(string guidCompany, List<DocumentSearch> guidDocs)
        {
            // Every rejection returns null rather than an empty sequence, so callers must check
            // for null before enumerating.
            if (guidCompany.Equals(String.Empty))
            {
                LoggerMessage<ContentManager>.loggerError(MethodBase.GetCurrentMethod().Name, "No viene especificado un GUID de la empresa", this);
                return null;
            }

            // A null list throws on Count instead of being logged.
            if (guidDocs.Count == 0)
            {
                LoggerMessage<ContentManager>.loggerError(MethodBase.GetCurrentMethod().Name, "No vienen especificados los documentos a recuperar", this);
                return null;
            }

            // At most 100 entries pass: a count of 101 or more is rejected with null, so callers
            // cannot tell this from an empty company or empty list.
            if (guidDocs.Count() >= 101)
            {
                LoggerMessage<ContentManager>.loggerError(MethodBase.GetCurrentMethod().Name, "Se ha excedido el numero maximo de documentos que se pueden obtener", this);
                return null;
            }

            ContentDatabase content = new ContentDatabase(guidCompany);
            return content.getContentsDocuments(guidDocs);
        }

        /// <summary>
        /// Implementacion del metodo que se usa para guardar o actualizar un contenido
        /// </summary>
        /// <param name="guidCompany">GUID de la compañia</param>
        /// <param name="guidDoc">GUID del documento</param>
        /// <param name="filename">Nombre del documento</param>
        /// <param name="content">Stream que contiene el documento</param>
        /// <param name="documentType">Tipo de documento</param>
        /// <param name="documentDate">Fecha del documento</param>
        /// <returns>Valor que indica si el proceso se realizo satisfactoriamente</returns>
        public bool writeContentDoc(string guidCompany, string guidDoc, string filename, Stream content, string documentType, string documentDate)
        {
            if (guidCompany.Equals(String.Empty))
            {
                LoggerMessage<ContentManager>.loggerError(MethodBase.GetCurrentMethod().Name, "No viene especificado un GUID de la empresa", this);
                return false;
            }

            if (guidDoc.Equals(String.Empty))
            {
                LoggerMessage<ContentManager>.loggerError(MethodBase.GetCurrentMethod().Name, "No viene especificado un GUID del documento", this);
                return false;
            }

            // Filename, type and date are not checked here; only the stream must be present.
            if (content == null)
            {
                LoggerMessage<ContentManager>.loggerError(MethodBase.GetCurrentMethod().Name, "El contenido del documento es nulo", this);
                return false;
            }

            ContentDatabase ltContent = new ContentDatabase(guidCompany);
            return ltContent.writeContentDoc(guidDoc, content, filename, documentType, documentDate);
        }

        /// <summary>
        /// Implementacion del metodo que se utiliza para actualizar o guardar documentos
        /// </summary>
        /// <param name="guidCompany">GUID de la compañia</param>
        /// <param name="documents">Lista de documentos a guardar o actualizar</param>
        public void writeContentDocs(string guidCompany, List<ContentDocument> documents)
        {
            if (guidCompany.Equals(String.Empty))
            {
                LoggerMessage<ContentManager>.loggerError(MethodBase.GetCurrentMethod().Name, "No viene especificado un GUID de la empresa", this);
                return;
            }

            // Rejections return without any signal, so the caller only sees them in the log.
            if (documents.Count == 0)
            {
                LoggerMessage<ContentManager>.loggerError(MethodBase.GetCurrentMethod().Name, "Se debe especificar los documentos a guardar", this);
                return;
            }

            // At most 100 documents are written per call, as many as are read: a count of 101 or
            // more is rejected.
            if (documents.Count() >= 101)
            {
                LoggerMessage<ContentManager>.loggerError(MethodBase.GetCurrentMethod().Name, "Se ha excedido el numero maximo de documentos que se pueden procesar", this);
                return;
            }

            ContentDatabase ltContent = new ContentDatabase(guidCompany);
            // Each result from writeContentDoc is discarded, so a failing document neither stops
            // the loop nor reaches the caller; earlier documents stay written.
            foreach (ContentDocument doc in documents)
            {
                // documentType is already a string, so ToString only copies it; a null type throws
                // here and ends the loop.
                ltContent.writeContentDoc(doc.guidDocument, doc.content, doc.filename, doc.documentType.ToString(), doc.documentDate);
            }
        }

        #endregion

    }
}
