/*
 * Read-only IDispatch COM result of an XML query: a document count, an indexed entry getter and a
 * related-document getter.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo.DocumentXMLDomain
{
    [Guid("084F66D3-693C-45B6-919B-4E39BE72F091")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iResultConsultaDocumentXML
    {
        [DispId (506)]
        int DocumentLength { get; }

        [DispId (507)]
        IDDocumentXML getIDDoctoXML(int index);

        /// <summary>
        /// Takes the entry index first, then the index of the related document.
        /// </summary>
        [DispId (508)]
        DoctoXML getDoctoXMLRelacionado(int indexDocto, int indexDoctoRelacionado);
    }
}
