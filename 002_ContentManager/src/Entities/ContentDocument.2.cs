using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using ContentManager.Common;
using System.Timers;

namespace ContentManager.Entities
{
    [DataContract]
    public class ContentDocument
    {
        /// <summary>
        /// Nombre original del archivo
        /// </summary>
        [DataMember]
        public string Filename { get; set; }

        /// <summary>
        /// Guid del documento
        /// </summary>
        [DataMember]
        public string GuidDoc { get; set; }

        /// <summary>
        /// Contenido del archivo en bytes
        /// </summary>
        [DataMember]
        public byte[] content { get; set; }

        /// <summary>
        /// MD5 calculado por el servicio
        /// </summary>
        [DataMember]
        public string MD5 { get; set; }

        [DataMember]
        public string DocumentType { get; set; }

        [DataMember]
        public byte[] saveFileBytes { get; set; }

        [DataMember]
        public string DocumentDate { get; set; }
    }
}
