using System;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using ContentManager.Common;
using System.Timers;

namespace ContentManager.Entities
{
    [DataContract]
    public partial class ContentDocument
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
        [DataMember(Name = "content")]
        public byte[] contentBytes
        {
            get
            {
                if (content == null)
                {
                    return null;
                }
                if (!(content is MemoryStream))
                {
                    // Se lee una sola vez y se cierra el Stream original (p. ej. el archivo del File System)
                    var copy = new MemoryStream();
                    content.CopyTo(copy);
                    content.Dispose();
                    content = copy;
                }
                return ((MemoryStream)content).ToArray();
            }
            set { content = (value == null) ? null : new MemoryStream(value); }
        }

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
